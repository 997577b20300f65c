/*
 * Gives nine SqlDataAdapters. InitializeComponent wires each one to select, insert, update and
 * delete commands for one table: mom_order, mom_orderdetail, mom_morder, mom_remorder,
 * mom_moallocate, mom_moallocatesub, mom_reform, mom_reformdetail and mom_boo. The inline select
 * statements fetch one row by its key. Updates and deletes find the row by the key's Original row
 * version. The connection constructor hands every adapter the same connection and transaction
 * through ConnSetter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DAC
{
    /// <summary>
    ///		DataAccess class: DAC_MOrder
    /// </summary>
    internal class DAC_MOrder : System.ComponentModel.Component
    {
        #region Attributes
        /// <summary>
        /// Adapter for mom_order, keyed by MoId. Because the WHERE clause uses the original MoId,
        /// editing MoId in a row rewrites that stored row rather than missing it.
        /// </summary>
        public System.Data.SqlClient.SqlDataAdapter Da_Order;
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        public System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        public System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand1;

        /// <summary>
        /// Adapter for mom_moallocate, keyed by AllocateId. Most quantities are sent as
        /// decimal(28,6), while ParentScrap and CompScrap use decimal(6,3).
        /// </summary>
        public System.Data.SqlClient.SqlDataAdapter Da_MoAllocate;
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand5;
        public System.Data.SqlClient.SqlCommand sqlInsertCommand5;
        public System.Data.SqlClient.SqlCommand sqlSelectCommand5;
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand5;
        /// <summary>
        /// Adapter for mom_moallocatesub, whose key MoallocateSubId is a uniqueidentifier, not an
        /// int.
        /// </summary>
        public System.Data.SqlClient.SqlDataAdapter Da_MoAllocateSub;
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand6;
        public System.Data.SqlClient.SqlCommand sqlInsertCommand6;
        public System.Data.SqlClient.SqlCommand sqlSelectCommand6;
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand6;

        /// <summary>
        /// Adapter for mom_orderdetail, keyed by MoDId. Its insert and update SQL are read from the
        /// class resources rather than written inline.
        /// </summary>
        public System.Data.SqlClient.SqlDataAdapter Da_OrderDetail;
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
        public System.Data.SqlClient.SqlCommand sqlInsertCommand2;
        public System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand2;

        /// <summary>
        /// Adapter for mom_morder, keyed by MoDId.
        /// </summary>
        public System.Data.SqlClient.SqlDataAdapter Da_MOrder;
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand3;
        public System.Data.SqlClient.SqlCommand sqlInsertCommand3;
        public System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand3;

        /// <summary>
        /// Adapter for mom_remorder, also keyed by MoDId.
        /// </summary>
        public System.Data.SqlClient.SqlDataAdapter Da_RemOrder;
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand7;
        public System.Data.SqlClient.SqlCommand sqlInsertCommand7;
        public System.Data.SqlClient.SqlCommand sqlSelectCommand7;
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand7;

        private System.Data.SqlClient.SqlCommand sqlSelectCommand8;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand8;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand8;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand8;

        /// <summary>
        /// Commands for Da_ReformDetail, keyed by ReformDId. The select and update texts come from
        /// resources.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlSelectCommand9;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand9;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand9;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand9;

        /// <summary>
        /// Commands for Da_MomBoo, which reads and writes mom_boo by MoDId.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand4;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand4;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand4;

        /// <summary>
        /// These three adapters are public, but their commands stay private and are reached only
        /// through the adapters.
        /// </summary>
        public System.Data.SqlClient.SqlDataAdapter Da_Reform;
        public System.Data.SqlClient.SqlDataAdapter Da_ReformDetail;
        public System.Data.SqlClient.SqlDataAdapter Da_MomBoo;
        
        /// <summary>
        /// Stays null unless something assigns it, so Dispose skips it in that case.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region "构造函数"
        public DAC_MOrder()
        {
            InitializeComponent();
        }

        public DAC_MOrder(System.ComponentModel.IContainer container)
        {
            // Registering with the container lets the container dispose this component.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before the ConnSetter calls, because every adapter is null
        /// until it does.
        /// </summary>
        public DAC_MOrder(SqlConnection connection, SqlTransaction transaction)
        {
            InitializeComponent();

            ConnSetter.SetConnection(this.Da_MoAllocateSub, connection, transaction);
            ConnSetter.SetConnection(this.Da_MoAllocate, connection, transaction);
            ConnSetter.SetConnection(this.Da_MOrder, connection, transaction);
            ConnSetter.SetConnection(this.Da_Order, connection, transaction);
            ConnSetter.SetConnection(this.Da_OrderDetail, connection, transaction);
            ConnSetter.SetConnection(this.Da_RemOrder, connection, transaction);
            ConnSetter.SetConnection(this.Da_MomBoo, connection, transaction);
            ConnSetter.SetConnection(this.Da_Reform, connection, transaction);
            ConnSetter.SetConnection(this.Da_ReformDetail, connection, transaction);
        }
        #endregion

        #region "辅助函数"	
        /// <summary>
        /// Attached to Da_OrderDetail.RowUpdated; the body does nothing, so row updates continue as
        /// normal.
        /// </summary>
        private void Da_OrderDetail_RowUpdated(object sender, System.Data.SqlClient.SqlRowUpdatedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAC_MOrder));
            this.Da_Order = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.Da_MoAllocate = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand5 = new System.Data.SqlClient.SqlCommand();
            this.Da_MoAllocateSub = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand6 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand6 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand6 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand6 = new System.Data.SqlClient.SqlCommand();
            this.Da_OrderDetail = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
            this.Da_MOrder = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand3 = new System.Data.SqlClient.SqlCommand();
            this.Da_RemOrder = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand8 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand8 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand8 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand8 = new System.Data.SqlClient.SqlCommand();
            this.Da_Reform = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand9 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand9 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand9 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand9 = new System.Data.SqlClient.SqlCommand();
            this.Da_ReformDetail = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand4 = new System.Data.SqlClient.SqlCommand();
            this.Da_MomBoo = new System.Data.SqlClient.SqlDataAdapter();
            // 
            // Da_Order
            // 
            this.Da_Order.DeleteCommand = this.sqlDeleteCommand1;
            this.Da_Order.InsertCommand = this.sqlInsertCommand1;
            this.Da_Order.SelectCommand = this.sqlSelectCommand1;
            this.Da_Order.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_order", new System.Data.Common.DataColumnMapping[] {
                                                                                                                          new System.Data.Common.DataColumnMapping("MoId", "MoId"),
                                                                                                                          new System.Data.Common.DataColumnMapping("MoCode", "MoCode"),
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
                                                                                                                          new System.Data.Common.DataColumnMapping("CreateTime", "CreateTime"),
                                                                                                                          new System.Data.Common.DataColumnMapping("ModifyTime", "ModifyTime")})});
            this.Da_Order.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [mom_order] WHERE (([MoId] = @Original_MoId))";
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_MoId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = @"INSERT INTO [mom_order] ([MoId], [MoCode], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser], [UpdCount], [Define1], [Define2], [Define3], [Define4], [Define5], [Define6], [Define7], [Define8], [Define9], [Define10], [Define11], [Define12], [Define13], [Define14], [Define15], [Define16], [VTid], [CreateTime], [ModifyTime]) VALUES (@MoId, @MoCode, @CreateDate, @CreateUser, @ModifyDate, @ModifyUser, @UpdCount, @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16, @VTid, @CreateTime, @ModifyTime)";
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoCode", System.Data.SqlDbType.NVarChar, 0, "MoCode"),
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
                                                                                                     new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime, 0, "CreateTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ModifyTime", System.Data.SqlDbType.DateTime, 0, "ModifyTime")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = @"SELECT MoId, MoCode, CreateDate, CreateUser, ModifyDate, ModifyUser, UpdCount, Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16, VTid, CreateTime, ModifyTime FROM mom_order WHERE (MoId = @MoId)";
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, "MoId")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = @"UPDATE [mom_order] SET [MoId] = @MoId, [MoCode] = @MoCode, [CreateDate] = @CreateDate, [CreateUser] = @CreateUser, [ModifyDate] = @ModifyDate, [ModifyUser] = @ModifyUser, [UpdCount] = @UpdCount, [Define1] = @Define1, [Define2] = @Define2, [Define3] = @Define3, [Define4] = @Define4, [Define5] = @Define5, [Define6] = @Define6, [Define7] = @Define7, [Define8] = @Define8, [Define9] = @Define9, [Define10] = @Define10, [Define11] = @Define11, [Define12] = @Define12, [Define13] = @Define13, [Define14] = @Define14, [Define15] = @Define15, [Define16] = @Define16, [VTid] = @VTid, [CreateTime] = @CreateTime, [ModifyTime] = @ModifyTime WHERE (([MoId] = @Original_MoId))";
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoCode", System.Data.SqlDbType.NVarChar, 0, "MoCode"),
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
                                                                                                     new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime, 0, "CreateTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ModifyTime", System.Data.SqlDbType.DateTime, 0, "ModifyTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Original_MoId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_MoAllocate
            // 
            this.Da_MoAllocate.DeleteCommand = this.sqlDeleteCommand5;
            this.Da_MoAllocate.InsertCommand = this.sqlInsertCommand5;
            this.Da_MoAllocate.SelectCommand = this.sqlSelectCommand5;
            this.Da_MoAllocate.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_moallocate", new System.Data.Common.DataColumnMapping[] {
                                                                                                                               new System.Data.Common.DataColumnMapping("AllocateId", "AllocateId"),
                                                                                                                               new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
                                                                                                                               new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq"),
                                                                                                                               new System.Data.Common.DataColumnMapping("OpSeq", "OpSeq"),
                                                                                                                               new System.Data.Common.DataColumnMapping("ComponentId", "ComponentId"),
                                                                                                                               new System.Data.Common.DataColumnMapping("FVFlag", "FVFlag"),
                                                                                                                               new System.Data.Common.DataColumnMapping("BaseQtyN", "BaseQtyN"),
                                                                                                                               new System.Data.Common.DataColumnMapping("BaseQtyD", "BaseQtyD"),
                                                                                                                               new System.Data.Common.DataColumnMapping("ParentScrap", "ParentScrap"),
                                                                                                                               new System.Data.Common.DataColumnMapping("CompScrap", "CompScrap"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Qty", "Qty"),
                                                                                                                               new System.Data.Common.DataColumnMapping("IssQty", "IssQty"),
                                                                                                                               new System.Data.Common.DataColumnMapping("DeclaredQty", "DeclaredQty"),
                                                                                                                               new System.Data.Common.DataColumnMapping("StartDemDate", "StartDemDate"),
                                                                                                                               new System.Data.Common.DataColumnMapping("EndDemDate", "EndDemDate"),
                                                                                                                               new System.Data.Common.DataColumnMapping("WhCode", "WhCode"),
                                                                                                                               new System.Data.Common.DataColumnMapping("LotNo", "LotNo"),
                                                                                                                               new System.Data.Common.DataColumnMapping("WIPType", "WIPType"),
                                                                                                                               new System.Data.Common.DataColumnMapping("ByproductFlag", "ByproductFlag"),
                                                                                                                               new System.Data.Common.DataColumnMapping("QcFlag", "QcFlag"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Offset", "Offset"),
                                                                                                                               new System.Data.Common.DataColumnMapping("InvCode", "InvCode"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Free1", "Free1"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Free2", "Free2"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Free3", "Free3"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Free4", "Free4"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Free5", "Free5"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Free6", "Free6"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Free7", "Free7"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Free8", "Free8"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Free9", "Free9"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Free10", "Free10"),
                                                                                                                               new System.Data.Common.DataColumnMapping("OpComponentId", "OpComponentId"),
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
                                                                                                                               new System.Data.Common.DataColumnMapping("AuxBaseQtyN", "AuxBaseQtyN"),
                                                                                                                               new System.Data.Common.DataColumnMapping("AuxQty", "AuxQty"),
                                                                                                                               new System.Data.Common.DataColumnMapping("ReplenishQty", "ReplenishQty"),
                                                                                                                               new System.Data.Common.DataColumnMapping("Remark", "Remark"),
                                                                                                                               new System.Data.Common.DataColumnMapping("TransQty", "TransQty"),
                                                                                                                               new System.Data.Common.DataColumnMapping("ProductType", "ProductType"),
                                                                                                                               new System.Data.Common.DataColumnMapping("SoType", "SoType"),
                                                                                                                               new System.Data.Common.DataColumnMapping("SoDId", "SoDId"),
                                                                                                                               new System.Data.Common.DataColumnMapping("SoCode", "SoCode"),
                                                                                                                               new System.Data.Common.DataColumnMapping("SoSeq", "SoSeq"),
                                                                                                                               new System.Data.Common.DataColumnMapping("DemandCode", "DemandCode"),
                                                                                                                               new System.Data.Common.DataColumnMapping("QmFlag", "QmFlag"),
                                                                                                                               new System.Data.Common.DataColumnMapping("OrgQty", "OrgQty"),
                                                                                                                               new System.Data.Common.DataColumnMapping("OrgAuxQty", "OrgAuxQty")})});
            this.Da_MoAllocate.UpdateCommand = this.sqlUpdateCommand5;
            // 
            // sqlDeleteCommand5
            // 
            this.sqlDeleteCommand5.CommandText = "DELETE FROM [mom_moallocate] WHERE (([AllocateId] = @Original_AllocateId))";
            this.sqlDeleteCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_AllocateId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "AllocateId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand5
            // 
            this.sqlInsertCommand5.CommandText = @"INSERT INTO [mom_moallocate] ([AllocateId], [MoDId], [SortSeq], [OpSeq], [ComponentId], [FVFlag], [BaseQtyN], [BaseQtyD], [ParentScrap], [CompScrap], [Qty], [IssQty], [DeclaredQty], [StartDemDate], [EndDemDate], [WhCode], [LotNo], [WIPType], [ByproductFlag], [QcFlag], [Offset], [InvCode], [Free1], [Free2], [Free3], [Free4], [Free5], [Free6], [Free7], [Free8], [Free9], [Free10], [OpComponentId], [Define22], [Define23], [Define24], [Define25], [Define26], [Define27], [Define28], [Define29], [Define30], [Define31], [Define32], [Define33], [Define34], [Define35], [Define36], [Define37], [AuxUnitCode], [ChangeRate], [AuxBaseQtyN], [AuxQty], [ReplenishQty], [Remark], [TransQty], [ProductType], [SoType], [SoDId], [SoCode], [SoSeq], [DemandCode], [QmFlag], [OrgQty], [OrgAuxQty]) VALUES (@AllocateId, @MoDId, @SortSeq, @OpSeq, @ComponentId, @FVFlag, @BaseQtyN, @BaseQtyD, @ParentScrap, @CompScrap, @Qty, @IssQty, @DeclaredQty, @StartDemDate, @EndDemDate, @WhCode, @LotNo, @WIPType, @ByproductFlag, @QcFlag, @Offset, @InvCode, @Free1, @Free2, @Free3, @Free4, @Free5, @Free6, @Free7, @Free8, @Free9, @Free10, @OpComponentId, @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37, @AuxUnitCode, @ChangeRate, @AuxBaseQtyN, @AuxQty, @ReplenishQty, @Remark, @TransQty, @ProductType, @SoType, @SoDId, @SoCode, @SoSeq, @DemandCode, @QmFlag, @OrgQty, @OrgAuxQty)";
            this.sqlInsertCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@AllocateId", System.Data.SqlDbType.Int, 0, "AllocateId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OpSeq", System.Data.SqlDbType.NChar, 0, "OpSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ComponentId", System.Data.SqlDbType.Int, 0, "ComponentId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@FVFlag", System.Data.SqlDbType.TinyInt, 0, "FVFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@BaseQtyN", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyN", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@BaseQtyD", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyD", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ParentScrap", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(6)), ((System.Byte)(3)), "ParentScrap", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CompScrap", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(6)), ((System.Byte)(3)), "CompScrap", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@IssQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "IssQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DeclaredQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "DeclaredQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@StartDemDate", System.Data.SqlDbType.DateTime, 0, "StartDemDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@EndDemDate", System.Data.SqlDbType.DateTime, 0, "EndDemDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@WhCode", System.Data.SqlDbType.NVarChar, 0, "WhCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LotNo", System.Data.SqlDbType.NVarChar, 0, "LotNo"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@WIPType", System.Data.SqlDbType.TinyInt, 0, "WIPType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ByproductFlag", System.Data.SqlDbType.Bit, 0, "ByproductFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@QcFlag", System.Data.SqlDbType.Bit, 0, "QcFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Offset", System.Data.SqlDbType.SmallInt, 0, "Offset"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 0, "InvCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free1", System.Data.SqlDbType.NVarChar, 0, "Free1"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free2", System.Data.SqlDbType.NVarChar, 0, "Free2"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free3", System.Data.SqlDbType.NVarChar, 0, "Free3"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free4", System.Data.SqlDbType.NVarChar, 0, "Free4"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free5", System.Data.SqlDbType.NVarChar, 0, "Free5"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free6", System.Data.SqlDbType.NVarChar, 0, "Free6"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free7", System.Data.SqlDbType.NVarChar, 0, "Free7"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free8", System.Data.SqlDbType.NVarChar, 0, "Free8"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free9", System.Data.SqlDbType.NVarChar, 0, "Free9"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free10", System.Data.SqlDbType.NVarChar, 0, "Free10"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OpComponentId", System.Data.SqlDbType.Int, 0, "OpComponentId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 0, "AuxUnitCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(22)), ((System.Byte)(6)), "ChangeRate", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxBaseQtyN", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "AuxBaseQtyN", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "AuxQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReplenishQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "ReplenishQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@TransQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "TransQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ProductType", System.Data.SqlDbType.TinyInt, 0, "ProductType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoType", System.Data.SqlDbType.TinyInt, 0, "SoType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoDId", System.Data.SqlDbType.NVarChar, 0, "SoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoCode", System.Data.SqlDbType.NVarChar, 0, "SoCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoSeq", System.Data.SqlDbType.Int, 0, "SoSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DemandCode", System.Data.SqlDbType.NVarChar, 0, "DemandCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@QmFlag", System.Data.SqlDbType.Bit, 0, "QmFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "OrgQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgAuxQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "OrgAuxQty", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlSelectCommand5
            // 
            this.sqlSelectCommand5.CommandText = "SELECT AllocateId, MoDId, SortSeq, OpSeq, ComponentId, FVFlag, BaseQtyN, BaseQtyD" +
                ", ParentScrap, CompScrap, Qty, IssQty, DeclaredQty, StartDemDate, EndDemDate, Wh" +
                "Code, LotNo, WIPType, ByproductFlag, QcFlag, [Offset], InvCode, Free1, Free2, Fr" +
                "ee3, Free4, Free5, Free6, Free7, Free8, Free9, Free10, OpComponentId, Define22, " +
                "Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, " +
                "Define31, Define32, Define33, Define34, Define35, Define36, Define37, AuxUnitCod" +
                "e, ChangeRate, AuxBaseQtyN, AuxQty, ReplenishQty, Remark, TransQty, ProductType," +
                " SoType, SoDId, SoCode, SoSeq, DemandCode, QmFlag, OrgQty, OrgAuxQty FROM mom_mo" +
                "allocate WHERE (AllocateId = @AllocateId)";
            this.sqlSelectCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@AllocateId", System.Data.SqlDbType.Int, 4, "AllocateId")});
            // 
            // sqlUpdateCommand5
            // 
            this.sqlUpdateCommand5.CommandText = @"UPDATE [mom_moallocate] SET [AllocateId] = @AllocateId, [MoDId] = @MoDId, [SortSeq] = @SortSeq, [OpSeq] = @OpSeq, [ComponentId] = @ComponentId, [FVFlag] = @FVFlag, [BaseQtyN] = @BaseQtyN, [BaseQtyD] = @BaseQtyD, [ParentScrap] = @ParentScrap, [CompScrap] = @CompScrap, [Qty] = @Qty, [IssQty] = @IssQty, [DeclaredQty] = @DeclaredQty, [StartDemDate] = @StartDemDate, [EndDemDate] = @EndDemDate, [WhCode] = @WhCode, [LotNo] = @LotNo, [WIPType] = @WIPType, [ByproductFlag] = @ByproductFlag, [QcFlag] = @QcFlag, [Offset] = @Offset, [InvCode] = @InvCode, [Free1] = @Free1, [Free2] = @Free2, [Free3] = @Free3, [Free4] = @Free4, [Free5] = @Free5, [Free6] = @Free6, [Free7] = @Free7, [Free8] = @Free8, [Free9] = @Free9, [Free10] = @Free10, [OpComponentId] = @OpComponentId, [Define22] = @Define22, [Define23] = @Define23, [Define24] = @Define24, [Define25] = @Define25, [Define26] = @Define26, [Define27] = @Define27, [Define28] = @Define28, [Define29] = @Define29, [Define30] = @Define30, [Define31] = @Define31, [Define32] = @Define32, [Define33] = @Define33, [Define34] = @Define34, [Define35] = @Define35, [Define36] = @Define36, [Define37] = @Define37, [AuxUnitCode] = @AuxUnitCode, [ChangeRate] = @ChangeRate, [AuxBaseQtyN] = @AuxBaseQtyN, [AuxQty] = @AuxQty, [ReplenishQty] = @ReplenishQty, [Remark] = @Remark, [TransQty] = @TransQty, [ProductType] = @ProductType, [SoType] = @SoType, [SoDId] = @SoDId, [SoCode] = @SoCode, [SoSeq] = @SoSeq, [DemandCode] = @DemandCode, [QmFlag] = @QmFlag, [OrgQty] = @OrgQty, [OrgAuxQty] = @OrgAuxQty WHERE (([AllocateId] = @Original_AllocateId))";
            this.sqlUpdateCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@AllocateId", System.Data.SqlDbType.Int, 0, "AllocateId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OpSeq", System.Data.SqlDbType.NChar, 0, "OpSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ComponentId", System.Data.SqlDbType.Int, 0, "ComponentId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@FVFlag", System.Data.SqlDbType.TinyInt, 0, "FVFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@BaseQtyN", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyN", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@BaseQtyD", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyD", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ParentScrap", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(6)), ((System.Byte)(3)), "ParentScrap", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CompScrap", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(6)), ((System.Byte)(3)), "CompScrap", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@IssQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "IssQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DeclaredQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "DeclaredQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@StartDemDate", System.Data.SqlDbType.DateTime, 0, "StartDemDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@EndDemDate", System.Data.SqlDbType.DateTime, 0, "EndDemDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@WhCode", System.Data.SqlDbType.NVarChar, 0, "WhCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LotNo", System.Data.SqlDbType.NVarChar, 0, "LotNo"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@WIPType", System.Data.SqlDbType.TinyInt, 0, "WIPType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ByproductFlag", System.Data.SqlDbType.Bit, 0, "ByproductFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@QcFlag", System.Data.SqlDbType.Bit, 0, "QcFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Offset", System.Data.SqlDbType.SmallInt, 0, "Offset"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 0, "InvCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free1", System.Data.SqlDbType.NVarChar, 0, "Free1"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free2", System.Data.SqlDbType.NVarChar, 0, "Free2"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free3", System.Data.SqlDbType.NVarChar, 0, "Free3"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free4", System.Data.SqlDbType.NVarChar, 0, "Free4"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free5", System.Data.SqlDbType.NVarChar, 0, "Free5"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free6", System.Data.SqlDbType.NVarChar, 0, "Free6"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free7", System.Data.SqlDbType.NVarChar, 0, "Free7"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free8", System.Data.SqlDbType.NVarChar, 0, "Free8"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free9", System.Data.SqlDbType.NVarChar, 0, "Free9"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free10", System.Data.SqlDbType.NVarChar, 0, "Free10"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OpComponentId", System.Data.SqlDbType.Int, 0, "OpComponentId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 0, "AuxUnitCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(22)), ((System.Byte)(6)), "ChangeRate", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxBaseQtyN", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "AuxBaseQtyN", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "AuxQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReplenishQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "ReplenishQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@TransQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "TransQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ProductType", System.Data.SqlDbType.TinyInt, 0, "ProductType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoType", System.Data.SqlDbType.TinyInt, 0, "SoType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoDId", System.Data.SqlDbType.NVarChar, 0, "SoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoCode", System.Data.SqlDbType.NVarChar, 0, "SoCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoSeq", System.Data.SqlDbType.Int, 0, "SoSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DemandCode", System.Data.SqlDbType.NVarChar, 0, "DemandCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@QmFlag", System.Data.SqlDbType.Bit, 0, "QmFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "OrgQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgAuxQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "OrgAuxQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Original_AllocateId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "AllocateId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_MoAllocateSub
            // 
            this.Da_MoAllocateSub.DeleteCommand = this.sqlDeleteCommand6;
            this.Da_MoAllocateSub.InsertCommand = this.sqlInsertCommand6;
            this.Da_MoAllocateSub.SelectCommand = this.sqlSelectCommand6;
            this.Da_MoAllocateSub.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_moallocatesub", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                  new System.Data.Common.DataColumnMapping("MoallocateSubId", "MoallocateSubId"),
                                                                                                                                  new System.Data.Common.DataColumnMapping("AllocateId", "AllocateId"),
                                                                                                                                  new System.Data.Common.DataColumnMapping("Sequence", "Sequence"),
                                                                                                                                  new System.Data.Common.DataColumnMapping("PartId", "PartId"),
                                                                                                                                  new System.Data.Common.DataColumnMapping("Factor", "Factor"),
                                                                                                                                  new System.Data.Common.DataColumnMapping("EffBegDate", "EffBegDate"),
                                                                                                                                  new System.Data.Common.DataColumnMapping("EffEndDate", "EffEndDate"),
                                                                                                                                  new System.Data.Common.DataColumnMapping("ReplaceFlag", "ReplaceFlag"),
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
            this.Da_MoAllocateSub.UpdateCommand = this.sqlUpdateCommand6;
            // 
            // sqlDeleteCommand6
            // 
            this.sqlDeleteCommand6.CommandText = "DELETE FROM [mom_moallocatesub] WHERE (([MoallocateSubId] = @Original_MoallocateS" +
                "ubId))";
            this.sqlDeleteCommand6.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_MoallocateSubId", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoallocateSubId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand6
            // 
            this.sqlInsertCommand6.CommandText = @"INSERT INTO [mom_moallocatesub] ([MoallocateSubId], [AllocateId], [Sequence], [PartId], [Factor], [EffBegDate], [EffEndDate], [ReplaceFlag], [Define22], [Define23], [Define24], [Define25], [Define26], [Define27], [Define28], [Define29], [Define30], [Define31], [Define32], [Define33], [Define34], [Define35], [Define36], [Define37]) VALUES (@MoallocateSubId, @AllocateId, @Sequence, @PartId, @Factor, @EffBegDate, @EffEndDate, @ReplaceFlag, @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37)";
            this.sqlInsertCommand6.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoallocateSubId", System.Data.SqlDbType.UniqueIdentifier, 0, "MoallocateSubId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AllocateId", System.Data.SqlDbType.Int, 0, "AllocateId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Sequence", System.Data.SqlDbType.Int, 0, "Sequence"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 0, "PartId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Factor", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(6)), ((System.Byte)(3)), "Factor", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@EffBegDate", System.Data.SqlDbType.DateTime, 0, "EffBegDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@EffEndDate", System.Data.SqlDbType.DateTime, 0, "EffEndDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReplaceFlag", System.Data.SqlDbType.Bit, 0, "ReplaceFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37")});
            // 
            // sqlSelectCommand6
            // 
            this.sqlSelectCommand6.CommandText = "SELECT MoallocateSubId, AllocateId, Sequence, PartId, Factor, EffBegDate, EffEndD" +
                "ate, ReplaceFlag, Define22, Define23, Define24, Define25, Define26, Define27, De" +
                "fine28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, De" +
                "fine36, Define37 FROM mom_moallocatesub WHERE (MoallocateSubId = @MoallocateSubI" +
                "d)";
            this.sqlSelectCommand6.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoallocateSubId", System.Data.SqlDbType.UniqueIdentifier, 16, "MoallocateSubId")});
            // 
            // sqlUpdateCommand6
            // 
            this.sqlUpdateCommand6.CommandText = "UPDATE [mom_moallocatesub] SET [MoallocateSubId] = @MoallocateSubId, [AllocateId" +
                "] = @AllocateId, [Sequence] = @Sequence, [PartId] = @PartId, [Factor] = @Factor," +
                " [EffBegDate] = @EffBegDate, [EffEndDate] = @EffEndDate, [ReplaceFlag] = @Replac" +
                "eFlag, [Define22] = @Define22, [Define23] = @Define23, [Define24] = @Define24, [" +
                "Define25] = @Define25, [Define26] = @Define26, [Define27] = @Define27, [Define28" +
                "] = @Define28, [Define29] = @Define29, [Define30] = @Define30, [Define31] = @Defi" +
                "ne31, [Define32] = @Define32, [Define33] = @Define33, [Define34] = @Define34, [D" +
                "efine35] = @Define35, [Define36] = @Define36, [Define37] = @Define37 WHERE (([Mo" +
                "allocateSubId] = @Original_MoallocateSubId))";
            this.sqlUpdateCommand6.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoallocateSubId", System.Data.SqlDbType.UniqueIdentifier, 0, "MoallocateSubId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AllocateId", System.Data.SqlDbType.Int, 0, "AllocateId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Sequence", System.Data.SqlDbType.Int, 0, "Sequence"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 0, "PartId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Factor", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(6)), ((System.Byte)(3)), "Factor", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@EffBegDate", System.Data.SqlDbType.DateTime, 0, "EffBegDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@EffEndDate", System.Data.SqlDbType.DateTime, 0, "EffEndDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReplaceFlag", System.Data.SqlDbType.Bit, 0, "ReplaceFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Original_MoallocateSubId", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoallocateSubId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_OrderDetail
            // 
            this.Da_OrderDetail.DeleteCommand = this.sqlDeleteCommand2;
            this.Da_OrderDetail.InsertCommand = this.sqlInsertCommand2;
            this.Da_OrderDetail.SelectCommand = this.sqlSelectCommand2;
            this.Da_OrderDetail.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_orderdetail", new System.Data.Common.DataColumnMapping[] {
                                                                                                                            new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("MoId", "MoId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq"),
                                                                                                                            new System.Data.Common.DataColumnMapping("MoClass", "MoClass"),
                                                                                                                            new System.Data.Common.DataColumnMapping("MoTypeId", "MoTypeId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Qty", "Qty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("MrpQty", "MrpQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("AuxUnitCode", "AuxUnitCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("AuxQty", "AuxQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("ChangeRate", "ChangeRate"),
                                                                                                                            new System.Data.Common.DataColumnMapping("MoLotCode", "MoLotCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("WhCode", "WhCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("MDeptCode", "MDeptCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SoType", "SoType"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SoDId", "SoDId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SoCode", "SoCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SoSeq", "SoSeq"),
                                                                                                                            new System.Data.Common.DataColumnMapping("DeclaredQty", "DeclaredQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("QualifiedInQty", "QualifiedInQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Status", "Status"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OrgStatus", "OrgStatus"),
                                                                                                                            new System.Data.Common.DataColumnMapping("BomId", "BomId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("RoutingId", "RoutingId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("CustBomId", "CustBomId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("DemandId", "DemandId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("PlanCode", "PlanCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("PartId", "PartId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("InvCode", "InvCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Free1", "Free1"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Free2", "Free2"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Free3", "Free3"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Free4", "Free4"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Free5", "Free5"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Free6", "Free6"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Free7", "Free7"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Free8", "Free8"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Free9", "Free9"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Free10", "Free10"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SfcFlag", "SfcFlag"),
                                                                                                                            new System.Data.Common.DataColumnMapping("CrpFlag", "CrpFlag"),
                                                                                                                            new System.Data.Common.DataColumnMapping("QcFlag", "QcFlag"),
                                                                                                                            new System.Data.Common.DataColumnMapping("RelsDate", "RelsDate"),
                                                                                                                            new System.Data.Common.DataColumnMapping("RelsUser", "RelsUser"),
                                                                                                                            new System.Data.Common.DataColumnMapping("CloseDate", "CloseDate"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OrgClsDate", "OrgClsDate"),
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
                                                                                                                            new System.Data.Common.DataColumnMapping("LeadTime", "LeadTime"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OpScheduleType", "OpScheduleType"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OrdFlag", "OrdFlag"),
                                                                                                                            new System.Data.Common.DataColumnMapping("WIPType", "WIPType"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SupplyWhCode", "SupplyWhCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("ReasonCode", "ReasonCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("IsWFControlled", "IsWFControlled"),
                                                                                                                            new System.Data.Common.DataColumnMapping("iVerifyState", "iVerifyState"),
                                                                                                                            new System.Data.Common.DataColumnMapping("iReturnCount", "iReturnCount"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Remark", "Remark"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SourceMoCode", "SourceMoCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SourceMoSeq", "SourceMoSeq"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SourceMoId", "SourceMoId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SourceMoDId", "SourceMoDId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SourceQCCode", "SourceQCCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SourceQCId", "SourceQCId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SourceQCDId", "SourceQCDId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("CostItemCode", "CostItemCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("CostItemName", "CostItemName"),
                                                                                                                            new System.Data.Common.DataColumnMapping("RelsTime", "RelsTime"),
                                                                                                                            new System.Data.Common.DataColumnMapping("CloseUser", "CloseUser"),
                                                                                                                            new System.Data.Common.DataColumnMapping("CloseTime", "CloseTime"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OrgClsTime", "OrgClsTime"),
                                                                                                                            new System.Data.Common.DataColumnMapping("AuditStatus", "AuditStatus"),
                                                                                                                            new System.Data.Common.DataColumnMapping("PAllocateId", "PAllocateId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("DemandCode", "DemandCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("CollectiveFlag", "CollectiveFlag"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OrderType", "OrderType"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OrderDId", "OrderDId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OrderCode", "OrderCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OrderSeq", "OrderSeq"),
                                                                                                                            new System.Data.Common.DataColumnMapping("ManualCode", "ManualCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("ReformFlag", "ReformFlag"),
                                                                                                                            new System.Data.Common.DataColumnMapping("SourceQCVouchType", "SourceQCVouchType"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OrgQty", "OrgQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("FmFlag", "FmFlag")})});
            this.Da_OrderDetail.UpdateCommand = this.sqlUpdateCommand2;
            this.Da_OrderDetail.RowUpdated += new System.Data.SqlClient.SqlRowUpdatedEventHandler(this.Da_OrderDetail_RowUpdated);
            // 
            // sqlDeleteCommand2
            // 
            this.sqlDeleteCommand2.CommandText = "DELETE FROM [mom_orderdetail] WHERE (([MoDId] = @Original_MoDId))";
            this.sqlDeleteCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand2
            // 
            this.sqlInsertCommand2.CommandText = resources.GetString("sqlInsertCommand2.CommandText");
            this.sqlInsertCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoClass", System.Data.SqlDbType.TinyInt, 0, "MoClass"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoTypeId", System.Data.SqlDbType.Int, 0, "MoTypeId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MrpQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "MrpQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 0, "AuxUnitCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "AuxQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(22)), ((System.Byte)(6)), "ChangeRate", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoLotCode", System.Data.SqlDbType.NVarChar, 0, "MoLotCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@WhCode", System.Data.SqlDbType.NVarChar, 0, "WhCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MDeptCode", System.Data.SqlDbType.NVarChar, 0, "MDeptCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoType", System.Data.SqlDbType.TinyInt, 0, "SoType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoDId", System.Data.SqlDbType.NVarChar, 0, "SoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoCode", System.Data.SqlDbType.NVarChar, 0, "SoCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoSeq", System.Data.SqlDbType.Int, 0, "SoSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DeclaredQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "DeclaredQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@QualifiedInQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "QualifiedInQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 0, "Status"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgStatus", System.Data.SqlDbType.TinyInt, 0, "OrgStatus"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@BomId", System.Data.SqlDbType.Int, 0, "BomId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RoutingId", System.Data.SqlDbType.Int, 0, "RoutingId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CustBomId", System.Data.SqlDbType.Int, 0, "CustBomId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DemandId", System.Data.SqlDbType.Int, 0, "DemandId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PlanCode", System.Data.SqlDbType.NVarChar, 0, "PlanCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 0, "PartId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 0, "InvCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free1", System.Data.SqlDbType.NVarChar, 0, "Free1"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free2", System.Data.SqlDbType.NVarChar, 0, "Free2"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free3", System.Data.SqlDbType.NVarChar, 0, "Free3"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free4", System.Data.SqlDbType.NVarChar, 0, "Free4"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free5", System.Data.SqlDbType.NVarChar, 0, "Free5"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free6", System.Data.SqlDbType.NVarChar, 0, "Free6"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free7", System.Data.SqlDbType.NVarChar, 0, "Free7"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free8", System.Data.SqlDbType.NVarChar, 0, "Free8"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free9", System.Data.SqlDbType.NVarChar, 0, "Free9"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free10", System.Data.SqlDbType.NVarChar, 0, "Free10"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SfcFlag", System.Data.SqlDbType.Bit, 0, "SfcFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CrpFlag", System.Data.SqlDbType.Bit, 0, "CrpFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@QcFlag", System.Data.SqlDbType.Bit, 0, "QcFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsDate", System.Data.SqlDbType.DateTime, 0, "RelsDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsUser", System.Data.SqlDbType.NVarChar, 0, "RelsUser"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CloseDate", System.Data.SqlDbType.DateTime, 0, "CloseDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgClsDate", System.Data.SqlDbType.DateTime, 0, "OrgClsDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LeadTime", System.Data.SqlDbType.Int, 0, "LeadTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OpScheduleType", System.Data.SqlDbType.TinyInt, 0, "OpScheduleType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrdFlag", System.Data.SqlDbType.Bit, 0, "OrdFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@WIPType", System.Data.SqlDbType.TinyInt, 0, "WIPType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SupplyWhCode", System.Data.SqlDbType.NVarChar, 0, "SupplyWhCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@IsWFControlled", System.Data.SqlDbType.TinyInt, 0, "IsWFControlled"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@iVerifyState", System.Data.SqlDbType.Int, 0, "iVerifyState"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@iReturnCount", System.Data.SqlDbType.Int, 0, "iReturnCount"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceMoCode", System.Data.SqlDbType.NVarChar, 0, "SourceMoCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceMoSeq", System.Data.SqlDbType.Int, 0, "SourceMoSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceMoId", System.Data.SqlDbType.Int, 0, "SourceMoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceMoDId", System.Data.SqlDbType.Int, 0, "SourceMoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceQCCode", System.Data.SqlDbType.NVarChar, 0, "SourceQCCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceQCId", System.Data.SqlDbType.Int, 0, "SourceQCId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceQCDId", System.Data.SqlDbType.Int, 0, "SourceQCDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CostItemCode", System.Data.SqlDbType.NVarChar, 0, "CostItemCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CostItemName", System.Data.SqlDbType.NVarChar, 0, "CostItemName"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsTime", System.Data.SqlDbType.DateTime, 0, "RelsTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CloseUser", System.Data.SqlDbType.NVarChar, 0, "CloseUser"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CloseTime", System.Data.SqlDbType.DateTime, 0, "CloseTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgClsTime", System.Data.SqlDbType.DateTime, 0, "OrgClsTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuditStatus", System.Data.SqlDbType.TinyInt, 0, "AuditStatus"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PAllocateId", System.Data.SqlDbType.Int, 0, "PAllocateId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DemandCode", System.Data.SqlDbType.NVarChar, 0, "DemandCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CollectiveFlag", System.Data.SqlDbType.TinyInt, 0, "CollectiveFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrderType", System.Data.SqlDbType.TinyInt, 0, "OrderType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrderDId", System.Data.SqlDbType.Int, 0, "OrderDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrderCode", System.Data.SqlDbType.NVarChar, 0, "OrderCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrderSeq", System.Data.SqlDbType.Int, 0, "OrderSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ManualCode", System.Data.SqlDbType.NVarChar, 0, "ManualCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReformFlag", System.Data.SqlDbType.Bit, 0, "ReformFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceQCVouchType", System.Data.SqlDbType.TinyInt, 0, "SourceQCVouchType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "OrgQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@FmFlag", System.Data.SqlDbType.Bit, 0, "FmFlag")});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = @"SELECT MoDId, MoId, SortSeq, MoClass, MoTypeId, Qty, MrpQty, AuxUnitCode, AuxQty, ChangeRate, MoLotCode, WhCode, MDeptCode, SoType, SoDId, SoCode, SoSeq, DeclaredQty, QualifiedInQty, Status, OrgStatus, BomId, RoutingId, CustBomId, DemandId, PlanCode, PartId, InvCode, Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10, SfcFlag, CrpFlag, QcFlag, RelsDate, RelsUser, CloseDate, OrgClsDate, Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37, LeadTime, OpScheduleType, OrdFlag, WIPType, SupplyWhCode, ReasonCode, IsWFControlled, iVerifyState, iReturnCount, Remark, SourceMoCode, SourceMoSeq, SourceMoId, SourceMoDId, SourceQCCode, SourceQCId, SourceQCDId, CostItemCode, CostItemName, RelsTime, CloseUser, CloseTime, OrgClsTime, AuditStatus, PAllocateId, DemandCode, CollectiveFlag, OrderType, OrderDId, OrderCode, OrderSeq, ManualCode, ReformFlag, SourceQCVouchType, OrgQty, FmFlag FROM mom_orderdetail WHERE (MoDId = @MoDId)";
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId")});
            // 
            // sqlUpdateCommand2
            // 
            this.sqlUpdateCommand2.CommandText = resources.GetString("sqlUpdateCommand2.CommandText");
            this.sqlUpdateCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoClass", System.Data.SqlDbType.TinyInt, 0, "MoClass"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoTypeId", System.Data.SqlDbType.Int, 0, "MoTypeId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MrpQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "MrpQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 0, "AuxUnitCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "AuxQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(22)), ((System.Byte)(6)), "ChangeRate", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoLotCode", System.Data.SqlDbType.NVarChar, 0, "MoLotCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@WhCode", System.Data.SqlDbType.NVarChar, 0, "WhCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MDeptCode", System.Data.SqlDbType.NVarChar, 0, "MDeptCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoType", System.Data.SqlDbType.TinyInt, 0, "SoType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoDId", System.Data.SqlDbType.NVarChar, 0, "SoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoCode", System.Data.SqlDbType.NVarChar, 0, "SoCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SoSeq", System.Data.SqlDbType.Int, 0, "SoSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DeclaredQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "DeclaredQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@QualifiedInQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "QualifiedInQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 0, "Status"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgStatus", System.Data.SqlDbType.TinyInt, 0, "OrgStatus"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@BomId", System.Data.SqlDbType.Int, 0, "BomId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RoutingId", System.Data.SqlDbType.Int, 0, "RoutingId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CustBomId", System.Data.SqlDbType.Int, 0, "CustBomId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DemandId", System.Data.SqlDbType.Int, 0, "DemandId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PlanCode", System.Data.SqlDbType.NVarChar, 0, "PlanCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 0, "PartId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 0, "InvCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free1", System.Data.SqlDbType.NVarChar, 0, "Free1"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free2", System.Data.SqlDbType.NVarChar, 0, "Free2"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free3", System.Data.SqlDbType.NVarChar, 0, "Free3"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free4", System.Data.SqlDbType.NVarChar, 0, "Free4"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free5", System.Data.SqlDbType.NVarChar, 0, "Free5"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free6", System.Data.SqlDbType.NVarChar, 0, "Free6"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free7", System.Data.SqlDbType.NVarChar, 0, "Free7"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free8", System.Data.SqlDbType.NVarChar, 0, "Free8"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free9", System.Data.SqlDbType.NVarChar, 0, "Free9"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Free10", System.Data.SqlDbType.NVarChar, 0, "Free10"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SfcFlag", System.Data.SqlDbType.Bit, 0, "SfcFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CrpFlag", System.Data.SqlDbType.Bit, 0, "CrpFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@QcFlag", System.Data.SqlDbType.Bit, 0, "QcFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsDate", System.Data.SqlDbType.DateTime, 0, "RelsDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsUser", System.Data.SqlDbType.NVarChar, 0, "RelsUser"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CloseDate", System.Data.SqlDbType.DateTime, 0, "CloseDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgClsDate", System.Data.SqlDbType.DateTime, 0, "OrgClsDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LeadTime", System.Data.SqlDbType.Int, 0, "LeadTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OpScheduleType", System.Data.SqlDbType.TinyInt, 0, "OpScheduleType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrdFlag", System.Data.SqlDbType.Bit, 0, "OrdFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@WIPType", System.Data.SqlDbType.TinyInt, 0, "WIPType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SupplyWhCode", System.Data.SqlDbType.NVarChar, 0, "SupplyWhCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@IsWFControlled", System.Data.SqlDbType.TinyInt, 0, "IsWFControlled"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@iVerifyState", System.Data.SqlDbType.Int, 0, "iVerifyState"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@iReturnCount", System.Data.SqlDbType.Int, 0, "iReturnCount"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceMoCode", System.Data.SqlDbType.NVarChar, 0, "SourceMoCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceMoSeq", System.Data.SqlDbType.Int, 0, "SourceMoSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceMoId", System.Data.SqlDbType.Int, 0, "SourceMoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceMoDId", System.Data.SqlDbType.Int, 0, "SourceMoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceQCCode", System.Data.SqlDbType.NVarChar, 0, "SourceQCCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceQCId", System.Data.SqlDbType.Int, 0, "SourceQCId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceQCDId", System.Data.SqlDbType.Int, 0, "SourceQCDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CostItemCode", System.Data.SqlDbType.NVarChar, 0, "CostItemCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CostItemName", System.Data.SqlDbType.NVarChar, 0, "CostItemName"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsTime", System.Data.SqlDbType.DateTime, 0, "RelsTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CloseUser", System.Data.SqlDbType.NVarChar, 0, "CloseUser"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CloseTime", System.Data.SqlDbType.DateTime, 0, "CloseTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgClsTime", System.Data.SqlDbType.DateTime, 0, "OrgClsTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuditStatus", System.Data.SqlDbType.TinyInt, 0, "AuditStatus"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PAllocateId", System.Data.SqlDbType.Int, 0, "PAllocateId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DemandCode", System.Data.SqlDbType.NVarChar, 0, "DemandCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CollectiveFlag", System.Data.SqlDbType.TinyInt, 0, "CollectiveFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrderType", System.Data.SqlDbType.TinyInt, 0, "OrderType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrderDId", System.Data.SqlDbType.Int, 0, "OrderDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrderCode", System.Data.SqlDbType.NVarChar, 0, "OrderCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrderSeq", System.Data.SqlDbType.Int, 0, "OrderSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ManualCode", System.Data.SqlDbType.NVarChar, 0, "ManualCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReformFlag", System.Data.SqlDbType.Bit, 0, "ReformFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SourceQCVouchType", System.Data.SqlDbType.TinyInt, 0, "SourceQCVouchType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "OrgQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@FmFlag", System.Data.SqlDbType.Bit, 0, "FmFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_MOrder
            // 
            this.Da_MOrder.DeleteCommand = this.sqlDeleteCommand3;
            this.Da_MOrder.InsertCommand = this.sqlInsertCommand3;
            this.Da_MOrder.SelectCommand = this.sqlSelectCommand3;
            this.Da_MOrder.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_morder", new System.Data.Common.DataColumnMapping[] {
                                                                                                                        new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
                                                                                                                        new System.Data.Common.DataColumnMapping("MoId", "MoId"),
                                                                                                                        new System.Data.Common.DataColumnMapping("DueDate", "DueDate"),
                                                                                                                        new System.Data.Common.DataColumnMapping("StartDate", "StartDate")})});
            this.Da_MOrder.UpdateCommand = this.sqlUpdateCommand3;
            // 
            // sqlDeleteCommand3
            // 
            this.sqlDeleteCommand3.CommandText = "DELETE FROM [mom_morder] WHERE (([MoDId] = @Original_MoDId))";
            this.sqlDeleteCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand3
            // 
            this.sqlInsertCommand3.CommandText = "INSERT INTO [mom_morder] ([MoDId], [MoId], [DueDate], [StartDate]) VALUES (@MoDId" +
                ", @MoId, @DueDate, @StartDate)";
            this.sqlInsertCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DueDate", System.Data.SqlDbType.DateTime, 0, "DueDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 0, "StartDate")});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = @"SELECT   MoDId, MoId, DueDate, StartDate
FROM      mom_morder
WHERE   (MoDId = @MoDId)";
            this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId")});
            // 
            // sqlUpdateCommand3
            // 
            this.sqlUpdateCommand3.CommandText = "UPDATE [mom_morder] SET [MoDId] = @MoDId, [MoId] = @MoId, [DueDate] = @DueDate, [" +
                "StartDate] = @StartDate WHERE (([MoDId] = @Original_MoDId))";
            this.sqlUpdateCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DueDate", System.Data.SqlDbType.DateTime, 0, "DueDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 0, "StartDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_RemOrder
            // 
            this.Da_RemOrder.DeleteCommand = this.sqlDeleteCommand7;
            this.Da_RemOrder.InsertCommand = this.sqlInsertCommand7;
            this.Da_RemOrder.SelectCommand = this.sqlSelectCommand7;
            this.Da_RemOrder.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_remorder", new System.Data.Common.DataColumnMapping[] {
                                                                                                                         new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
                                                                                                                         new System.Data.Common.DataColumnMapping("MoId", "MoId"),
                                                                                                                         new System.Data.Common.DataColumnMapping("WcId", "WcId"),
                                                                                                                         new System.Data.Common.DataColumnMapping("OrgDays", "OrgDays"),
                                                                                                                         new System.Data.Common.DataColumnMapping("LUCD", "LUCD"),
                                                                                                                         new System.Data.Common.DataColumnMapping("LUSD", "LUSD"),
                                                                                                                         new System.Data.Common.DataColumnMapping("FUCD", "FUCD"),
                                                                                                                         new System.Data.Common.DataColumnMapping("FUSD", "FUSD"),
                                                                                                                         new System.Data.Common.DataColumnMapping("Days", "Days"),
                                                                                                                         new System.Data.Common.DataColumnMapping("AuxDailyQty", "AuxDailyQty"),
                                                                                                                         new System.Data.Common.DataColumnMapping("DailyQty", "DailyQty"),
                                                                                                                         new System.Data.Common.DataColumnMapping("PartProLineDId", "PartProLineDId"),
                                                                                                                         new System.Data.Common.DataColumnMapping("PartProLineId", "PartProLineId")})});
            this.Da_RemOrder.UpdateCommand = this.sqlUpdateCommand7;
            // 
            // sqlDeleteCommand7
            // 
            this.sqlDeleteCommand7.CommandText = "DELETE FROM [mom_remorder] WHERE (([MoDId] = @Original_MoDId))";
            this.sqlDeleteCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand7
            // 
            this.sqlInsertCommand7.CommandText = "INSERT INTO [mom_remorder] ([MoDId], [MoId], [WcId], [OrgDays], [LUCD], [LUSD], [F" +
                "UCD], [FUSD], [Days], [AuxDailyQty], [DailyQty], [PartProLineDId], [PartProLineId" +
                "]) VALUES (@MoDId, @MoId, @WcId, @OrgDays, @LUCD, @LUSD, @FUCD, @FUSD, @Days, @Au" +
                "xDailyQty, @DailyQty, @PartProLineDId, @PartProLineId)";
            this.sqlInsertCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@WcId", System.Data.SqlDbType.Int, 0, "WcId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgDays", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "OrgDays", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LUCD", System.Data.SqlDbType.DateTime, 0, "LUCD"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LUSD", System.Data.SqlDbType.DateTime, 0, "LUSD"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@FUCD", System.Data.SqlDbType.DateTime, 0, "FUCD"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@FUSD", System.Data.SqlDbType.DateTime, 0, "FUSD"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Days", System.Data.SqlDbType.Int, 0, "Days"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxDailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "AuxDailyQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "DailyQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PartProLineDId", System.Data.SqlDbType.Int, 0, "PartProLineDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PartProLineId", System.Data.SqlDbType.Int, 0, "PartProLineId")});
            // 
            // sqlSelectCommand7
            // 
            this.sqlSelectCommand7.CommandText = @"SELECT   MoDId, MoId, WcId, OrgDays, LUCD, LUSD, FUCD, FUSD, Days, AuxDailyQty, DailyQty, PartProLineDId, 
                PartProLineId
FROM      mom_remorder
WHERE   (MoDId = @MoDId)";
            this.sqlSelectCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId")});
            // 
            // sqlUpdateCommand7
            // 
            this.sqlUpdateCommand7.CommandText = "UPDATE [mom_remorder] SET [MoDId] = @MoDId, [MoId] = @MoId, [WcId] = @WcId, [OrgD" +
                "ays] = @OrgDays, [LUCD] = @LUCD, [LUSD] = @LUSD, [FUCD] = @FUCD, [FUSD] = @FUSD," +
                " [Days] = @Days, [AuxDailyQty] = @AuxDailyQty, [DailyQty] = @DailyQty, [PartProL" +
                "ineDId] = @PartProLineDId, [PartProLineId] = @PartProLineId WHERE (([MoDId] = @O" +
                "riginal_MoDId))";
            this.sqlUpdateCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@WcId", System.Data.SqlDbType.Int, 0, "WcId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgDays", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "OrgDays", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LUCD", System.Data.SqlDbType.DateTime, 0, "LUCD"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@LUSD", System.Data.SqlDbType.DateTime, 0, "LUSD"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@FUCD", System.Data.SqlDbType.DateTime, 0, "FUCD"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@FUSD", System.Data.SqlDbType.DateTime, 0, "FUSD"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Days", System.Data.SqlDbType.Int, 0, "Days"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@AuxDailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "AuxDailyQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "DailyQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PartProLineDId", System.Data.SqlDbType.Int, 0, "PartProLineDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@PartProLineId", System.Data.SqlDbType.Int, 0, "PartProLineId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlSelectCommand8
            // 
            this.sqlSelectCommand8.CommandText = resources.GetString("sqlSelectCommand8.CommandText");
            this.sqlSelectCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@RefMoDid", System.Data.SqlDbType.Int, 4, "RefMoId")});
            // 
            // sqlInsertCommand8
            // 
            this.sqlInsertCommand8.CommandText = "INSERT INTO [mom_reform] ([ReformId], [RefType], [DocCode], [DocDate], [OrgMoDId]" +
                ", [OrgMoCode], [RefMoId], [RefMoDId], [RefMoCode], [ReasonCode], [Remark], [Creat" +
                "eUser], [CreateDate], [CreateTime], [ModifyUser], [ModifyDate], [ModifyTime], [De" +
                "fine1], [Define2], [Define3], [Define4], [Define5], [Define6], [Define7], [Define" +
                "8], [Define9], [Define10], [Define11], [Define12], [Define13], [Define14], [Defin" +
                "e15], [Define16], [VTid], [UpdCount], [OrderQty], [ReformQty], [ReformFlag], [Sta" +
                "tus], [TmpMoId], [RelsUser], [RelsDate], [RelsTime]) VALUES (@ReformId, @RefType," +
                " @DocCode, @DocDate, @OrgMoDId, @OrgMoCode, @RefMoId, @RefMoDId, @RefMoCode, @Rea" +
                "sonCode, @Remark, @CreateUser, @CreateDate, @CreateTime, @ModifyUser, @ModifyDate" +
                ", @ModifyTime, @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define" +
                "7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Def" +
                "ine15, @Define16, @VTid, @UpdCount, @OrderQty, @ReformQty, @ReformFlag, @Status, " +
                "@TmpMoId, @RelsUser, @RelsDate, @RelsTime)";
            this.sqlInsertCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@ReformId", System.Data.SqlDbType.Int, 0, "ReformId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefType", System.Data.SqlDbType.TinyInt, 0, "RefType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DocCode", System.Data.SqlDbType.NVarChar, 0, "DocCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DocDate", System.Data.SqlDbType.DateTime, 0, "DocDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgMoDId", System.Data.SqlDbType.Int, 0, "OrgMoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgMoCode", System.Data.SqlDbType.NVarChar, 0, "OrgMoCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefMoId", System.Data.SqlDbType.Int, 0, "RefMoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefMoDId", System.Data.SqlDbType.Int, 0, "RefMoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefMoCode", System.Data.SqlDbType.NVarChar, 0, "RefMoCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CreateUser", System.Data.SqlDbType.NVarChar, 0, "CreateUser"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CreateDate", System.Data.SqlDbType.DateTime, 0, "CreateDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime, 0, "CreateTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ModifyUser", System.Data.SqlDbType.NVarChar, 0, "ModifyUser"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.SqlDbType.DateTime, 0, "ModifyDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ModifyTime", System.Data.SqlDbType.DateTime, 0, "ModifyTime"),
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
                                                                                                     new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@UpdCount", System.Data.SqlDbType.Int, 0, "UpdCount"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrderQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "OrderQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReformQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "ReformQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReformFlag", System.Data.SqlDbType.Bit, 0, "ReformFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 0, "Status"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@TmpMoId", System.Data.SqlDbType.Int, 0, "TmpMoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsUser", System.Data.SqlDbType.NVarChar, 0, "RelsUser"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsDate", System.Data.SqlDbType.DateTime, 0, "RelsDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsTime", System.Data.SqlDbType.DateTime, 0, "RelsTime")});
            // 
            // sqlUpdateCommand8
            // 
            this.sqlUpdateCommand8.CommandText = "UPDATE [mom_reform] SET [ReformId] = @ReformId, [RefType] = @RefType, [DocCode] =" +
                " @DocCode, [DocDate] = @DocDate, [OrgMoDId] = @OrgMoDId, [OrgMoCode] = @OrgMoCod" +
                "e, [RefMoId] = @RefMoId, [RefMoDId] = @RefMoDId, [RefMoCode] = @RefMoCode, [Reaso" +
                "nCode] = @ReasonCode, [Remark] = @Remark, [CreateUser] = @CreateUser, [CreateDate" +
                "] = @CreateDate, [CreateTime] = @CreateTime, [ModifyUser] = @ModifyUser, [ModifyD" +
                "ate] = @ModifyDate, [ModifyTime] = @ModifyTime, [Define1] = @Define1, [Define2] =" +
                " @Define2, [Define3] = @Define3, [Define4] = @Define4, [Define5] = @Define5, [Def" +
                "ine6] = @Define6, [Define7] = @Define7, [Define8] = @Define8, [Define9] = @Define9" +
                ", [Define10] = @Define10, [Define11] = @Define11, [Define12] = @Define12, [Define" +
                "13] = @Define13, [Define14] = @Define14, [Define15] = @Define15, [Define16] = @Def" +
                "ine16, [VTid] = @VTid, [UpdCount] = @UpdCount, [OrderQty] = @OrderQty, [ReformQty" +
                "] = @ReformQty, [ReformFlag] = @ReformFlag, [Status] = @Status, [TmpMoId] = @TmpMo" +
                "Id, [RelsUser] = @RelsUser, [RelsDate] = @RelsDate, [RelsTime] = @RelsTime WHERE " +
                "(([ReformId] = @Original_ReformId))";
            this.sqlUpdateCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@ReformId", System.Data.SqlDbType.Int, 0, "ReformId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefType", System.Data.SqlDbType.TinyInt, 0, "RefType"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DocCode", System.Data.SqlDbType.NVarChar, 0, "DocCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@DocDate", System.Data.SqlDbType.DateTime, 0, "DocDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgMoDId", System.Data.SqlDbType.Int, 0, "OrgMoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrgMoCode", System.Data.SqlDbType.NVarChar, 0, "OrgMoCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefMoId", System.Data.SqlDbType.Int, 0, "RefMoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefMoDId", System.Data.SqlDbType.Int, 0, "RefMoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefMoCode", System.Data.SqlDbType.NVarChar, 0, "RefMoCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CreateUser", System.Data.SqlDbType.NVarChar, 0, "CreateUser"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CreateDate", System.Data.SqlDbType.DateTime, 0, "CreateDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime, 0, "CreateTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ModifyUser", System.Data.SqlDbType.NVarChar, 0, "ModifyUser"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.SqlDbType.DateTime, 0, "ModifyDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ModifyTime", System.Data.SqlDbType.DateTime, 0, "ModifyTime"),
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
                                                                                                     new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@UpdCount", System.Data.SqlDbType.Int, 0, "UpdCount"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OrderQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "OrderQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReformQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "ReformQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReformFlag", System.Data.SqlDbType.Bit, 0, "ReformFlag"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 0, "Status"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@TmpMoId", System.Data.SqlDbType.Int, 0, "TmpMoId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsUser", System.Data.SqlDbType.NVarChar, 0, "RelsUser"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsDate", System.Data.SqlDbType.DateTime, 0, "RelsDate"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RelsTime", System.Data.SqlDbType.DateTime, 0, "RelsTime"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Original_ReformId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ReformId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand8
            // 
            this.sqlDeleteCommand8.CommandText = "DELETE FROM [mom_reform] WHERE (([ReformId] = @Original_ReformId))";
            this.sqlDeleteCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_ReformId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ReformId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_Reform
            // 
            this.Da_Reform.DeleteCommand = this.sqlDeleteCommand8;
            this.Da_Reform.InsertCommand = this.sqlInsertCommand8;
            this.Da_Reform.SelectCommand = this.sqlSelectCommand8;
            this.Da_Reform.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_reform", new System.Data.Common.DataColumnMapping[] {
                                                                                                                      new System.Data.Common.DataColumnMapping("ReformId", "ReformId"),
                                                                                                                      new System.Data.Common.DataColumnMapping("RefType", "RefType"),
                                                                                                                      new System.Data.Common.DataColumnMapping("DocCode", "DocCode"),
                                                                                                                      new System.Data.Common.DataColumnMapping("DocDate", "DocDate"),
                                                                                                                      new System.Data.Common.DataColumnMapping("OrgMoDId", "OrgMoDId"),
                                                                                                                      new System.Data.Common.DataColumnMapping("OrgMoCode", "OrgMoCode"),
                                                                                                                      new System.Data.Common.DataColumnMapping("RefMoId", "RefMoId"),
                                                                                                                      new System.Data.Common.DataColumnMapping("RefMoDId", "RefMoDId"),
                                                                                                                      new System.Data.Common.DataColumnMapping("RefMoCode", "RefMoCode"),
                                                                                                                      new System.Data.Common.DataColumnMapping("ReasonCode", "ReasonCode"),
                                                                                                                      new System.Data.Common.DataColumnMapping("Remark", "Remark"),
                                                                                                                      new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
                                                                                                                      new System.Data.Common.DataColumnMapping("CreateDate", "CreateDate"),
                                                                                                                      new System.Data.Common.DataColumnMapping("CreateTime", "CreateTime"),
                                                                                                                      new System.Data.Common.DataColumnMapping("ModifyUser", "ModifyUser"),
                                                                                                                      new System.Data.Common.DataColumnMapping("ModifyDate", "ModifyDate"),
                                                                                                                      new System.Data.Common.DataColumnMapping("ModifyTime", "ModifyTime"),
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
                                                                                                                      new System.Data.Common.DataColumnMapping("UpdCount", "UpdCount"),
                                                                                                                      new System.Data.Common.DataColumnMapping("OrderQty", "OrderQty"),
                                                                                                                      new System.Data.Common.DataColumnMapping("ReformQty", "ReformQty"),
                                                                                                                      new System.Data.Common.DataColumnMapping("ReformFlag", "ReformFlag"),
                                                                                                                      new System.Data.Common.DataColumnMapping("Status", "Status"),
                                                                                                                      new System.Data.Common.DataColumnMapping("TmpMoId", "TmpMoId"),
                                                                                                                      new System.Data.Common.DataColumnMapping("RelsUser", "RelsUser"),
                                                                                                                      new System.Data.Common.DataColumnMapping("RelsDate", "RelsDate"),
                                                                                                                      new System.Data.Common.DataColumnMapping("RelsTime", "RelsTime")})});
            this.Da_Reform.UpdateCommand = this.sqlUpdateCommand8;
            // 
            // sqlSelectCommand9
            // 
            this.sqlSelectCommand9.CommandText = resources.GetString("sqlSelectCommand9.CommandText");
            this.sqlSelectCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@ReformDId", System.Data.SqlDbType.Int, 4, "ReformDId")});
            // 
            // sqlInsertCommand9
            // 
            this.sqlInsertCommand9.CommandText = "INSERT INTO [mom_reformdetail] ([ReformDId], [ReformId], [SortSeq], [OpSeq], [OpD" +
                "escription], [MachiningQty], [QualifiedQty], [RefusedQty], [ScrapQty], [RefMachin" +
                "ingQty], [RefQualifiedQty], [RefRefusedQty], [RefScrapQty], [Define22], [Define23" +
                "], [Define24], [Define25], [Define26], [Define27], [Define28], [Define29], [Defin" +
                "e30], [Define31], [Define32], [Define33], [Define34], [Define35], [Define36], [De" +
                "fine37]) VALUES (@ReformDId, @ReformId, @SortSeq, @OpSeq, @OpDescription, @Machin" +
                "ingQty, @QualifiedQty, @RefusedQty, @ScrapQty, @RefMachiningQty, @RefQualifiedQty" +
                ", @RefRefusedQty, @RefScrapQty, @Define22, @Define23, @Define24, @Define25, @Defin" +
                "e26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, " +
                "@Define34, @Define35, @Define36, @Define37)";
            this.sqlInsertCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@ReformDId", System.Data.SqlDbType.Int, 0, "ReformDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReformId", System.Data.SqlDbType.Int, 0, "ReformId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OpSeq", System.Data.SqlDbType.NChar, 0, "OpSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OpDescription", System.Data.SqlDbType.NVarChar, 0, "OpDescription"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MachiningQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "MachiningQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "RefusedQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "ScrapQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefMachiningQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "RefMachiningQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefQualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "RefQualifiedQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefRefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "RefRefusedQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "RefScrapQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37")});
            // 
            // sqlUpdateCommand9
            // 
            this.sqlUpdateCommand9.CommandText = resources.GetString("sqlUpdateCommand9.CommandText");
            this.sqlUpdateCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@ReformDId", System.Data.SqlDbType.Int, 0, "ReformDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ReformId", System.Data.SqlDbType.Int, 0, "ReformId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OpSeq", System.Data.SqlDbType.NChar, 0, "OpSeq"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@OpDescription", System.Data.SqlDbType.NVarChar, 0, "OpDescription"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@MachiningQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "MachiningQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "RefusedQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "ScrapQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefMachiningQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "RefMachiningQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefQualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "RefQualifiedQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefRefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "RefRefusedQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RefScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "RefScrapQty", System.Data.DataRowVersion.Current, null),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Original_ReformDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ReformDId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand9
            // 
            this.sqlDeleteCommand9.CommandText = "DELETE FROM [mom_reformdetail] WHERE (([ReformDId] = @Original_ReformDId))";
            this.sqlDeleteCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_ReformDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ReformDId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_ReformDetail
            // 
            this.Da_ReformDetail.DeleteCommand = this.sqlDeleteCommand9;
            this.Da_ReformDetail.InsertCommand = this.sqlInsertCommand9;
            this.Da_ReformDetail.SelectCommand = this.sqlSelectCommand9;
            this.Da_ReformDetail.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_reformdetail", new System.Data.Common.DataColumnMapping[] {
                                                                                                                              new System.Data.Common.DataColumnMapping("ReformDId", "ReformDId"),
                                                                                                                              new System.Data.Common.DataColumnMapping("ReformId", "ReformId"),
                                                                                                                              new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq"),
                                                                                                                              new System.Data.Common.DataColumnMapping("OpSeq", "OpSeq"),
                                                                                                                              new System.Data.Common.DataColumnMapping("OpDescription", "OpDescription"),
                                                                                                                              new System.Data.Common.DataColumnMapping("MachiningQty", "MachiningQty"),
                                                                                                                              new System.Data.Common.DataColumnMapping("QualifiedQty", "QualifiedQty"),
                                                                                                                              new System.Data.Common.DataColumnMapping("RefusedQty", "RefusedQty"),
                                                                                                                              new System.Data.Common.DataColumnMapping("ScrapQty", "ScrapQty"),
                                                                                                                              new System.Data.Common.DataColumnMapping("RefMachiningQty", "RefMachiningQty"),
                                                                                                                              new System.Data.Common.DataColumnMapping("RefQualifiedQty", "RefQualifiedQty"),
                                                                                                                              new System.Data.Common.DataColumnMapping("RefRefusedQty", "RefRefusedQty"),
                                                                                                                              new System.Data.Common.DataColumnMapping("RefScrapQty", "RefScrapQty"),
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
            this.Da_ReformDetail.UpdateCommand = this.sqlUpdateCommand9;
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = "SELECT   MoDId, ParentDId, RootDId, [Level]\r\nFROM      mom_boo\r\nWHERE   (Mo" +
                "DId = @MoDId)";
            this.sqlSelectCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId")});
            // 
            // sqlInsertCommand4
            // 
            this.sqlInsertCommand4.CommandText = "INSERT INTO [mom_boo] ([MoDId], [ParentDId], [RootDId], [Level]) VALUES (@MoDId, " +
                "@ParentDId, @RootDId, @Level)";
            this.sqlInsertCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ParentDId", System.Data.SqlDbType.Int, 0, "ParentDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RootDId", System.Data.SqlDbType.Int, 0, "RootDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Level", System.Data.SqlDbType.Int, 0, "Level")});
            // 
            // sqlUpdateCommand4
            // 
            this.sqlUpdateCommand4.CommandText = "UPDATE [mom_boo] SET [MoDId] = @MoDId, [ParentDId] = @ParentDId, [RootDId] = @Roo" +
                "tDId, [Level] = @Level WHERE (([MoDId] = @Original_MoDId))";
            this.sqlUpdateCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@ParentDId", System.Data.SqlDbType.Int, 0, "ParentDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@RootDId", System.Data.SqlDbType.Int, 0, "RootDId"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Level", System.Data.SqlDbType.Int, 0, "Level"),
                                                                                                     new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand4
            // 
            this.sqlDeleteCommand4.CommandText = "DELETE FROM [mom_boo] WHERE (([MoDId] = @Original_MoDId))";
            this.sqlDeleteCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_MomBoo
            // 
            this.Da_MomBoo.DeleteCommand = this.sqlDeleteCommand4;
            this.Da_MomBoo.InsertCommand = this.sqlInsertCommand4;
            this.Da_MomBoo.SelectCommand = this.sqlSelectCommand4;
            this.Da_MomBoo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_boo", new System.Data.Common.DataColumnMapping[] {
                                                                                                                   new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
                                                                                                                   new System.Data.Common.DataColumnMapping("ParentDId", "ParentDId"),
                                                                                                                   new System.Data.Common.DataColumnMapping("RootDId", "RootDId"),
                                                                                                                   new System.Data.Common.DataColumnMapping("Level", "Level")})});
            this.Da_MomBoo.UpdateCommand = this.sqlUpdateCommand4;

        }
        #endregion
    }
}

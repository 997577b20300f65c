/*
 * Holds seven SqlDataAdapters, one for each mom_* table, and each adapter has its own select,
 * insert, update and delete commands. Each adapter also maps the default "Table" result to its
 * table's name. Most command texts are loaded from the class's resource file. Callers use the
 * public adapter fields to run Fill and Update, and the constructor that takes a connection and
 * transaction binds every adapter before use.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DAC
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    internal class DAC_MOrder : System.ComponentModel.Component
    {
        /// <summary>
        /// The numbered commands are linked to adapters by assignment in InitializeComponent, not
        /// by number order: for example, Da_OrderDetail uses set 2 and Da_MoAllocate uses set 5.
        /// </summary>
        public SqlDataAdapter Da_Order;
        /// <summary>
        /// Deletes by the row's MoId as read from DataRowVersion.Original, so a row whose key was
        /// edited in memory still matches its stored row.
        /// </summary>
        public SqlCommand sqlDeleteCommand1;
        public SqlCommand sqlInsertCommand1;
        public SqlCommand sqlSelectCommand1;
        public SqlCommand sqlUpdateCommand1;
        public SqlDataAdapter Da_MoAllocate;
        public SqlCommand sqlDeleteCommand5;
        public SqlCommand sqlInsertCommand5;
        public SqlCommand sqlSelectCommand5;
        public SqlCommand sqlUpdateCommand5;
        public SqlDataAdapter Da_MoAllocateSub;
        public SqlCommand sqlDeleteCommand6;
        public SqlCommand sqlInsertCommand6;
        public SqlCommand sqlSelectCommand6;
        public SqlCommand sqlUpdateCommand6;
        public SqlDataAdapter Da_OrderDetail;
        public SqlCommand sqlDeleteCommand2;
        public SqlCommand sqlInsertCommand2;
        public SqlCommand sqlSelectCommand2;
        public SqlCommand sqlUpdateCommand2;
        public SqlDataAdapter Da_MOrder;
        public SqlCommand sqlDeleteCommand3;
        public SqlCommand sqlInsertCommand3;
        public SqlCommand sqlSelectCommand3;
        public SqlCommand sqlUpdateCommand3;
        public SqlDataAdapter Da_MoRmk;
        public SqlCommand sqlDeleteCommand4;
        public SqlCommand sqlInsertCommand4;
        public SqlCommand sqlSelectCommand4;
        public SqlCommand sqlUpdateCommand4;
        public SqlDataAdapter Da_RemOrder;
        public SqlCommand sqlDeleteCommand7;
        public SqlCommand sqlInsertCommand7;
        public SqlCommand sqlSelectCommand7;
        public SqlCommand sqlUpdateCommand7;
        /// <summary>
        /// Stays null unless a designer adds components, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // 摘要:
        //     Clean up any resources being used.
        //
        // 参数:
        //   disposing:
        //     是否释放托管资源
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
            this.Da_MoRmk = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand4 = new System.Data.SqlClient.SqlCommand();
            this.Da_RemOrder = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand7 = new System.Data.SqlClient.SqlCommand();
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
            new System.Data.Common.DataColumnMapping("VTid", "VTid")})});
            this.Da_Order.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM mom_order WHERE (MoId = @Original_MoId)";
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, "MoId"),
            new System.Data.SqlClient.SqlParameter("@MoCode", System.Data.SqlDbType.NVarChar, 30, "MoCode"),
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
            new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, "VTid")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = resources.GetString("sqlSelectCommand1.CommandText");
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, "MoId"),
            new System.Data.SqlClient.SqlParameter("@MoCode", System.Data.SqlDbType.NVarChar, 30, "MoCode"),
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
            new System.Data.SqlClient.SqlParameter("@Original_MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoId", System.Data.DataRowVersion.Original, null)});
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
            new System.Data.Common.DataColumnMapping("AuxQty", "AuxQty")})});
            this.Da_MoAllocate.UpdateCommand = this.sqlUpdateCommand5;
            // 
            // sqlDeleteCommand5
            // 
            this.sqlDeleteCommand5.CommandText = resources.GetString("sqlDeleteCommand5.CommandText");
            this.sqlDeleteCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_AllocateId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "AllocateId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxBaseQtyN", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxBaseQtyN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, false, 0, 0, "AuxUnitCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BaseQtyD", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BaseQtyD", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BaseQtyN", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BaseQtyN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ByproductFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "ByproductFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CompScrap", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "CompScrap", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ComponentId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ComponentId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DeclaredQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", System.Data.DataRowVersion.Original, null),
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
            new System.Data.SqlClient.SqlParameter("@Original_EndDemDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "EndDemDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_FVFlag", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "FVFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free1", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free1", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free10", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free10", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free2", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free2", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free3", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free3", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free4", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free4", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free5", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free5", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free6", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free6", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free7", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free7", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free8", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free8", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free9", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free9", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_InvCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "InvCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_IssQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "IssQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_LotNo", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "LotNo", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Offset", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, false, 0, 0, "Offset", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OpComponentId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "OpComponentId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OpSeq", System.Data.SqlDbType.NVarChar, 4, System.Data.ParameterDirection.Input, false, 0, 0, "OpSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ParentScrap", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "ParentScrap", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QcFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "QcFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SortSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_StartDemDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "StartDemDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WIPType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "WIPType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WhCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "WhCode", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand5
            // 
            this.sqlInsertCommand5.CommandText = resources.GetString("sqlInsertCommand5.CommandText");
            this.sqlInsertCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AllocateId", System.Data.SqlDbType.Int, 4, "AllocateId"),
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
            new System.Data.SqlClient.SqlParameter("@OpSeq", System.Data.SqlDbType.NVarChar, 4, "OpSeq"),
            new System.Data.SqlClient.SqlParameter("@ComponentId", System.Data.SqlDbType.Int, 4, "ComponentId"),
            new System.Data.SqlClient.SqlParameter("@FVFlag", System.Data.SqlDbType.TinyInt, 1, "FVFlag"),
            new System.Data.SqlClient.SqlParameter("@BaseQtyN", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BaseQtyN", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BaseQtyD", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BaseQtyD", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ParentScrap", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "ParentScrap", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@CompScrap", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "CompScrap", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@IssQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "IssQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DeclaredQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@StartDemDate", System.Data.SqlDbType.DateTime, 8, "StartDemDate"),
            new System.Data.SqlClient.SqlParameter("@EndDemDate", System.Data.SqlDbType.DateTime, 8, "EndDemDate"),
            new System.Data.SqlClient.SqlParameter("@WhCode", System.Data.SqlDbType.NVarChar, 10, "WhCode"),
            new System.Data.SqlClient.SqlParameter("@LotNo", System.Data.SqlDbType.NVarChar, 60, "LotNo"),
            new System.Data.SqlClient.SqlParameter("@WIPType", System.Data.SqlDbType.TinyInt, 1, "WIPType"),
            new System.Data.SqlClient.SqlParameter("@ByproductFlag", System.Data.SqlDbType.Bit, 1, "ByproductFlag"),
            new System.Data.SqlClient.SqlParameter("@QcFlag", System.Data.SqlDbType.Bit, 1, "QcFlag"),
            new System.Data.SqlClient.SqlParameter("@Offset", System.Data.SqlDbType.SmallInt, 2, "Offset"),
            new System.Data.SqlClient.SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 20, "InvCode"),
            new System.Data.SqlClient.SqlParameter("@Free1", System.Data.SqlDbType.NVarChar, 20, "Free1"),
            new System.Data.SqlClient.SqlParameter("@Free2", System.Data.SqlDbType.NVarChar, 20, "Free2"),
            new System.Data.SqlClient.SqlParameter("@Free3", System.Data.SqlDbType.NVarChar, 20, "Free3"),
            new System.Data.SqlClient.SqlParameter("@Free4", System.Data.SqlDbType.NVarChar, 20, "Free4"),
            new System.Data.SqlClient.SqlParameter("@Free5", System.Data.SqlDbType.NVarChar, 20, "Free5"),
            new System.Data.SqlClient.SqlParameter("@Free6", System.Data.SqlDbType.NVarChar, 20, "Free6"),
            new System.Data.SqlClient.SqlParameter("@Free7", System.Data.SqlDbType.NVarChar, 20, "Free7"),
            new System.Data.SqlClient.SqlParameter("@Free8", System.Data.SqlDbType.NVarChar, 20, "Free8"),
            new System.Data.SqlClient.SqlParameter("@Free9", System.Data.SqlDbType.NVarChar, 20, "Free9"),
            new System.Data.SqlClient.SqlParameter("@Free10", System.Data.SqlDbType.NVarChar, 20, "Free10"),
            new System.Data.SqlClient.SqlParameter("@OpComponentId", System.Data.SqlDbType.Int, 4, "OpComponentId"),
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
            new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@AuxBaseQtyN", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxBaseQtyN", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlSelectCommand5
            // 
            this.sqlSelectCommand5.CommandText = resources.GetString("sqlSelectCommand5.CommandText");
            // 
            // sqlUpdateCommand5
            // 
            this.sqlUpdateCommand5.CommandText = resources.GetString("sqlUpdateCommand5.CommandText");
            this.sqlUpdateCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AllocateId", System.Data.SqlDbType.Int, 4, "AllocateId"),
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
            new System.Data.SqlClient.SqlParameter("@OpSeq", System.Data.SqlDbType.NVarChar, 4, "OpSeq"),
            new System.Data.SqlClient.SqlParameter("@ComponentId", System.Data.SqlDbType.Int, 4, "ComponentId"),
            new System.Data.SqlClient.SqlParameter("@FVFlag", System.Data.SqlDbType.TinyInt, 1, "FVFlag"),
            new System.Data.SqlClient.SqlParameter("@BaseQtyN", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BaseQtyN", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BaseQtyD", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BaseQtyD", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ParentScrap", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "ParentScrap", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@CompScrap", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "CompScrap", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@IssQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "IssQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DeclaredQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@StartDemDate", System.Data.SqlDbType.DateTime, 8, "StartDemDate"),
            new System.Data.SqlClient.SqlParameter("@EndDemDate", System.Data.SqlDbType.DateTime, 8, "EndDemDate"),
            new System.Data.SqlClient.SqlParameter("@WhCode", System.Data.SqlDbType.NVarChar, 10, "WhCode"),
            new System.Data.SqlClient.SqlParameter("@LotNo", System.Data.SqlDbType.NVarChar, 60, "LotNo"),
            new System.Data.SqlClient.SqlParameter("@WIPType", System.Data.SqlDbType.TinyInt, 1, "WIPType"),
            new System.Data.SqlClient.SqlParameter("@ByproductFlag", System.Data.SqlDbType.Bit, 1, "ByproductFlag"),
            new System.Data.SqlClient.SqlParameter("@QcFlag", System.Data.SqlDbType.Bit, 1, "QcFlag"),
            new System.Data.SqlClient.SqlParameter("@Offset", System.Data.SqlDbType.SmallInt, 2, "Offset"),
            new System.Data.SqlClient.SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 20, "InvCode"),
            new System.Data.SqlClient.SqlParameter("@Free1", System.Data.SqlDbType.NVarChar, 20, "Free1"),
            new System.Data.SqlClient.SqlParameter("@Free2", System.Data.SqlDbType.NVarChar, 20, "Free2"),
            new System.Data.SqlClient.SqlParameter("@Free3", System.Data.SqlDbType.NVarChar, 20, "Free3"),
            new System.Data.SqlClient.SqlParameter("@Free4", System.Data.SqlDbType.NVarChar, 20, "Free4"),
            new System.Data.SqlClient.SqlParameter("@Free5", System.Data.SqlDbType.NVarChar, 20, "Free5"),
            new System.Data.SqlClient.SqlParameter("@Free6", System.Data.SqlDbType.NVarChar, 20, "Free6"),
            new System.Data.SqlClient.SqlParameter("@Free7", System.Data.SqlDbType.NVarChar, 20, "Free7"),
            new System.Data.SqlClient.SqlParameter("@Free8", System.Data.SqlDbType.NVarChar, 20, "Free8"),
            new System.Data.SqlClient.SqlParameter("@Free9", System.Data.SqlDbType.NVarChar, 20, "Free9"),
            new System.Data.SqlClient.SqlParameter("@Free10", System.Data.SqlDbType.NVarChar, 20, "Free10"),
            new System.Data.SqlClient.SqlParameter("@OpComponentId", System.Data.SqlDbType.Int, 4, "OpComponentId"),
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
            new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@AuxBaseQtyN", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxBaseQtyN", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Original_AllocateId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "AllocateId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxBaseQtyN", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxBaseQtyN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, false, 0, 0, "AuxUnitCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BaseQtyD", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BaseQtyD", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BaseQtyN", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BaseQtyN", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ByproductFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "ByproductFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CompScrap", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "CompScrap", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ComponentId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ComponentId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DeclaredQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", System.Data.DataRowVersion.Original, null),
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
            new System.Data.SqlClient.SqlParameter("@Original_EndDemDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "EndDemDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_FVFlag", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "FVFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free1", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free1", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free10", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free10", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free2", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free2", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free3", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free3", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free4", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free4", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free5", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free5", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free6", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free6", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free7", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free7", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free8", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free8", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free9", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free9", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_InvCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "InvCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_IssQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "IssQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_LotNo", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "LotNo", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Offset", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, false, 0, 0, "Offset", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OpComponentId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "OpComponentId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OpSeq", System.Data.SqlDbType.NVarChar, 4, System.Data.ParameterDirection.Input, false, 0, 0, "OpSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ParentScrap", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "ParentScrap", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QcFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "QcFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SortSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_StartDemDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "StartDemDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WIPType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "WIPType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WhCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "WhCode", System.Data.DataRowVersion.Original, null)});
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
            new System.Data.Common.DataColumnMapping("ReplaceFlag", "ReplaceFlag")})});
            this.Da_MoAllocateSub.UpdateCommand = this.sqlUpdateCommand6;
            // 
            // sqlDeleteCommand6
            // 
            this.sqlDeleteCommand6.CommandText = resources.GetString("sqlDeleteCommand6.CommandText");
            this.sqlDeleteCommand6.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoallocateSubId", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoallocateSubId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AllocateId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "AllocateId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Sequence", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Sequence", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_PartId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "PartId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Factor", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Factor", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Factor", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 6, 3, "Factor", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_EffBegDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EffBegDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_EffBegDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "EffBegDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_EffEndDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EffEndDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_EffEndDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "EffEndDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ReplaceFlag", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ReplaceFlag", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ReplaceFlag", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ReplaceFlag", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand6
            // 
            this.sqlInsertCommand6.CommandText = resources.GetString("sqlInsertCommand6.CommandText");
            this.sqlInsertCommand6.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoallocateSubId", System.Data.SqlDbType.UniqueIdentifier, 0, "MoallocateSubId"),
            new System.Data.SqlClient.SqlParameter("@AllocateId", System.Data.SqlDbType.Int, 0, "AllocateId"),
            new System.Data.SqlClient.SqlParameter("@Sequence", System.Data.SqlDbType.Int, 0, "Sequence"),
            new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 0, "PartId"),
            new System.Data.SqlClient.SqlParameter("@Factor", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 6, 3, "Factor", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@EffBegDate", System.Data.SqlDbType.DateTime, 0, "EffBegDate"),
            new System.Data.SqlClient.SqlParameter("@EffEndDate", System.Data.SqlDbType.DateTime, 0, "EffEndDate"),
            new System.Data.SqlClient.SqlParameter("@ReplaceFlag", System.Data.SqlDbType.Bit, 0, "ReplaceFlag")});
            // 
            // sqlSelectCommand6
            // 
            this.sqlSelectCommand6.CommandText = "SELECT     MoallocateSubId, AllocateId, Sequence, PartId, Factor, EffBeg" +
                "Date, EffEndDate, ReplaceFlag\r\nFROM         mom_moallocatesub";
            // 
            // sqlUpdateCommand6
            // 
            this.sqlUpdateCommand6.CommandText = resources.GetString("sqlUpdateCommand6.CommandText");
            this.sqlUpdateCommand6.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoallocateSubId", System.Data.SqlDbType.UniqueIdentifier, 0, "MoallocateSubId"),
            new System.Data.SqlClient.SqlParameter("@AllocateId", System.Data.SqlDbType.Int, 0, "AllocateId"),
            new System.Data.SqlClient.SqlParameter("@Sequence", System.Data.SqlDbType.Int, 0, "Sequence"),
            new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 0, "PartId"),
            new System.Data.SqlClient.SqlParameter("@Factor", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 6, 3, "Factor", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@EffBegDate", System.Data.SqlDbType.DateTime, 0, "EffBegDate"),
            new System.Data.SqlClient.SqlParameter("@EffEndDate", System.Data.SqlDbType.DateTime, 0, "EffEndDate"),
            new System.Data.SqlClient.SqlParameter("@ReplaceFlag", System.Data.SqlDbType.Bit, 0, "ReplaceFlag"),
            new System.Data.SqlClient.SqlParameter("@Original_MoallocateSubId", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoallocateSubId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AllocateId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "AllocateId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Sequence", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Sequence", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_PartId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "PartId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Factor", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Factor", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Factor", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 6, 3, "Factor", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_EffBegDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EffBegDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_EffBegDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "EffBegDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_EffEndDate", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EffEndDate", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_EffEndDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "EffEndDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_ReplaceFlag", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ReplaceFlag", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_ReplaceFlag", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ReplaceFlag", System.Data.DataRowVersion.Original, null)});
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
            new System.Data.Common.DataColumnMapping("ReasonCode", "ReasonCode")})});
            this.Da_OrderDetail.UpdateCommand = this.sqlUpdateCommand2;
            // 
            // sqlDeleteCommand2
            // 
            this.sqlDeleteCommand2.CommandText = resources.GetString("sqlDeleteCommand2.CommandText");
            this.sqlDeleteCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxUnitCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "AuxUnitCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "BomId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CloseDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "CloseDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CrpFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CrpFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CustBomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "CustBomId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DeclaredQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", System.Data.DataRowVersion.Original, null),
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
            new System.Data.SqlClient.SqlParameter("@Original_DemandId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "DemandId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free1", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free1", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free10", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free10", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free2", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free2", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free3", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free3", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free4", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free4", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free5", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free5", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free6", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free6", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free7", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free7", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free8", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free8", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free9", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free9", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_InvCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "InvCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_LeadTime", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "LeadTime", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MDeptCode", System.Data.SqlDbType.NVarChar, 12, System.Data.ParameterDirection.Input, false, 0, 0, "MDeptCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoClass", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "MoClass", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoLotCode", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "MoLotCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoTypeId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoTypeId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MrpQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "MrpQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OpScheduleType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "OpScheduleType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OrdFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "OrdFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OrgClsDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "OrgClsDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OrgStatus", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "OrgStatus", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_PartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "PartId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_PlanCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "PlanCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QcFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "QcFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QualifiedInQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedInQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "ReasonCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_RelsDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "RelsDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_RelsUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "RelsUser", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_RoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "RoutingId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SfcFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "SfcFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SoCode", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, false, 0, 0, "SoCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SoSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SoSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SoType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "SoType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SortSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Status", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "Status", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SupplyWhCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "SupplyWhCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WIPType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "WIPType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WhCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "WhCode", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand2
            // 
            this.sqlInsertCommand2.CommandText = resources.GetString("sqlInsertCommand2.CommandText");
            this.sqlInsertCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, "MoId"),
            new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
            new System.Data.SqlClient.SqlParameter("@MoClass", System.Data.SqlDbType.TinyInt, 1, "MoClass"),
            new System.Data.SqlClient.SqlParameter("@MoTypeId", System.Data.SqlDbType.Int, 4, "MoTypeId"),
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@MrpQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "MrpQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 10, "AuxUnitCode"),
            new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@MoLotCode", System.Data.SqlDbType.NVarChar, 60, "MoLotCode"),
            new System.Data.SqlClient.SqlParameter("@WhCode", System.Data.SqlDbType.NVarChar, 10, "WhCode"),
            new System.Data.SqlClient.SqlParameter("@MDeptCode", System.Data.SqlDbType.NVarChar, 12, "MDeptCode"),
            new System.Data.SqlClient.SqlParameter("@SoType", System.Data.SqlDbType.TinyInt, 1, "SoType"),
            new System.Data.SqlClient.SqlParameter("@SoDId", System.Data.SqlDbType.Int, 4, "SoDId"),
            new System.Data.SqlClient.SqlParameter("@SoCode", System.Data.SqlDbType.NVarChar, 30, "SoCode"),
            new System.Data.SqlClient.SqlParameter("@SoSeq", System.Data.SqlDbType.Int, 4, "SoSeq"),
            new System.Data.SqlClient.SqlParameter("@DeclaredQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@QualifiedInQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedInQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 1, "Status"),
            new System.Data.SqlClient.SqlParameter("@OrgStatus", System.Data.SqlDbType.TinyInt, 1, "OrgStatus"),
            new System.Data.SqlClient.SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, "BomId"),
            new System.Data.SqlClient.SqlParameter("@RoutingId", System.Data.SqlDbType.Int, 4, "RoutingId"),
            new System.Data.SqlClient.SqlParameter("@CustBomId", System.Data.SqlDbType.Int, 4, "CustBomId"),
            new System.Data.SqlClient.SqlParameter("@DemandId", System.Data.SqlDbType.Int, 4, "DemandId"),
            new System.Data.SqlClient.SqlParameter("@PlanCode", System.Data.SqlDbType.NVarChar, 20, "PlanCode"),
            new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 4, "PartId"),
            new System.Data.SqlClient.SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 20, "InvCode"),
            new System.Data.SqlClient.SqlParameter("@Free1", System.Data.SqlDbType.NVarChar, 20, "Free1"),
            new System.Data.SqlClient.SqlParameter("@Free2", System.Data.SqlDbType.NVarChar, 20, "Free2"),
            new System.Data.SqlClient.SqlParameter("@Free3", System.Data.SqlDbType.NVarChar, 20, "Free3"),
            new System.Data.SqlClient.SqlParameter("@Free4", System.Data.SqlDbType.NVarChar, 20, "Free4"),
            new System.Data.SqlClient.SqlParameter("@Free5", System.Data.SqlDbType.NVarChar, 20, "Free5"),
            new System.Data.SqlClient.SqlParameter("@Free6", System.Data.SqlDbType.NVarChar, 20, "Free6"),
            new System.Data.SqlClient.SqlParameter("@Free7", System.Data.SqlDbType.NVarChar, 20, "Free7"),
            new System.Data.SqlClient.SqlParameter("@Free8", System.Data.SqlDbType.NVarChar, 20, "Free8"),
            new System.Data.SqlClient.SqlParameter("@Free9", System.Data.SqlDbType.NVarChar, 20, "Free9"),
            new System.Data.SqlClient.SqlParameter("@Free10", System.Data.SqlDbType.NVarChar, 20, "Free10"),
            new System.Data.SqlClient.SqlParameter("@SfcFlag", System.Data.SqlDbType.Bit, 1, "SfcFlag"),
            new System.Data.SqlClient.SqlParameter("@CrpFlag", System.Data.SqlDbType.Bit, 1, "CrpFlag"),
            new System.Data.SqlClient.SqlParameter("@QcFlag", System.Data.SqlDbType.Bit, 1, "QcFlag"),
            new System.Data.SqlClient.SqlParameter("@RelsDate", System.Data.SqlDbType.DateTime, 8, "RelsDate"),
            new System.Data.SqlClient.SqlParameter("@RelsUser", System.Data.SqlDbType.NVarChar, 20, "RelsUser"),
            new System.Data.SqlClient.SqlParameter("@CloseDate", System.Data.SqlDbType.DateTime, 8, "CloseDate"),
            new System.Data.SqlClient.SqlParameter("@OrgClsDate", System.Data.SqlDbType.DateTime, 8, "OrgClsDate"),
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
            new System.Data.SqlClient.SqlParameter("@LeadTime", System.Data.SqlDbType.Int, 4, "LeadTime"),
            new System.Data.SqlClient.SqlParameter("@OpScheduleType", System.Data.SqlDbType.TinyInt, 1, "OpScheduleType"),
            new System.Data.SqlClient.SqlParameter("@OrdFlag", System.Data.SqlDbType.Bit, 1, "OrdFlag"),
            new System.Data.SqlClient.SqlParameter("@WIPType", System.Data.SqlDbType.TinyInt, 1, "WIPType"),
            new System.Data.SqlClient.SqlParameter("@SupplyWhCode", System.Data.SqlDbType.NVarChar, 10, "SupplyWhCode"),
            new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 10, "ReasonCode")});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = resources.GetString("sqlSelectCommand2.CommandText");
            // 
            // sqlUpdateCommand2
            // 
            this.sqlUpdateCommand2.CommandText = resources.GetString("sqlUpdateCommand2.CommandText");
            this.sqlUpdateCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, "MoId"),
            new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
            new System.Data.SqlClient.SqlParameter("@MoClass", System.Data.SqlDbType.TinyInt, 1, "MoClass"),
            new System.Data.SqlClient.SqlParameter("@MoTypeId", System.Data.SqlDbType.Int, 4, "MoTypeId"),
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@MrpQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "MrpQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 10, "AuxUnitCode"),
            new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@MoLotCode", System.Data.SqlDbType.NVarChar, 60, "MoLotCode"),
            new System.Data.SqlClient.SqlParameter("@WhCode", System.Data.SqlDbType.NVarChar, 10, "WhCode"),
            new System.Data.SqlClient.SqlParameter("@MDeptCode", System.Data.SqlDbType.NVarChar, 12, "MDeptCode"),
            new System.Data.SqlClient.SqlParameter("@SoType", System.Data.SqlDbType.TinyInt, 1, "SoType"),
            new System.Data.SqlClient.SqlParameter("@SoDId", System.Data.SqlDbType.Int, 4, "SoDId"),
            new System.Data.SqlClient.SqlParameter("@SoCode", System.Data.SqlDbType.NVarChar, 30, "SoCode"),
            new System.Data.SqlClient.SqlParameter("@SoSeq", System.Data.SqlDbType.Int, 4, "SoSeq"),
            new System.Data.SqlClient.SqlParameter("@DeclaredQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@QualifiedInQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedInQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 1, "Status"),
            new System.Data.SqlClient.SqlParameter("@OrgStatus", System.Data.SqlDbType.TinyInt, 1, "OrgStatus"),
            new System.Data.SqlClient.SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, "BomId"),
            new System.Data.SqlClient.SqlParameter("@RoutingId", System.Data.SqlDbType.Int, 4, "RoutingId"),
            new System.Data.SqlClient.SqlParameter("@CustBomId", System.Data.SqlDbType.Int, 4, "CustBomId"),
            new System.Data.SqlClient.SqlParameter("@DemandId", System.Data.SqlDbType.Int, 4, "DemandId"),
            new System.Data.SqlClient.SqlParameter("@PlanCode", System.Data.SqlDbType.NVarChar, 20, "PlanCode"),
            new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 4, "PartId"),
            new System.Data.SqlClient.SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 20, "InvCode"),
            new System.Data.SqlClient.SqlParameter("@Free1", System.Data.SqlDbType.NVarChar, 20, "Free1"),
            new System.Data.SqlClient.SqlParameter("@Free2", System.Data.SqlDbType.NVarChar, 20, "Free2"),
            new System.Data.SqlClient.SqlParameter("@Free3", System.Data.SqlDbType.NVarChar, 20, "Free3"),
            new System.Data.SqlClient.SqlParameter("@Free4", System.Data.SqlDbType.NVarChar, 20, "Free4"),
            new System.Data.SqlClient.SqlParameter("@Free5", System.Data.SqlDbType.NVarChar, 20, "Free5"),
            new System.Data.SqlClient.SqlParameter("@Free6", System.Data.SqlDbType.NVarChar, 20, "Free6"),
            new System.Data.SqlClient.SqlParameter("@Free7", System.Data.SqlDbType.NVarChar, 20, "Free7"),
            new System.Data.SqlClient.SqlParameter("@Free8", System.Data.SqlDbType.NVarChar, 20, "Free8"),
            new System.Data.SqlClient.SqlParameter("@Free9", System.Data.SqlDbType.NVarChar, 20, "Free9"),
            new System.Data.SqlClient.SqlParameter("@Free10", System.Data.SqlDbType.NVarChar, 20, "Free10"),
            new System.Data.SqlClient.SqlParameter("@SfcFlag", System.Data.SqlDbType.Bit, 1, "SfcFlag"),
            new System.Data.SqlClient.SqlParameter("@CrpFlag", System.Data.SqlDbType.Bit, 1, "CrpFlag"),
            new System.Data.SqlClient.SqlParameter("@QcFlag", System.Data.SqlDbType.Bit, 1, "QcFlag"),
            new System.Data.SqlClient.SqlParameter("@RelsDate", System.Data.SqlDbType.DateTime, 8, "RelsDate"),
            new System.Data.SqlClient.SqlParameter("@RelsUser", System.Data.SqlDbType.NVarChar, 20, "RelsUser"),
            new System.Data.SqlClient.SqlParameter("@CloseDate", System.Data.SqlDbType.DateTime, 8, "CloseDate"),
            new System.Data.SqlClient.SqlParameter("@OrgClsDate", System.Data.SqlDbType.DateTime, 8, "OrgClsDate"),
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
            new System.Data.SqlClient.SqlParameter("@LeadTime", System.Data.SqlDbType.Int, 4, "LeadTime"),
            new System.Data.SqlClient.SqlParameter("@OpScheduleType", System.Data.SqlDbType.TinyInt, 1, "OpScheduleType"),
            new System.Data.SqlClient.SqlParameter("@OrdFlag", System.Data.SqlDbType.Bit, 1, "OrdFlag"),
            new System.Data.SqlClient.SqlParameter("@WIPType", System.Data.SqlDbType.TinyInt, 1, "WIPType"),
            new System.Data.SqlClient.SqlParameter("@SupplyWhCode", System.Data.SqlDbType.NVarChar, 10, "SupplyWhCode"),
            new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 10, "ReasonCode"),
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxUnitCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "AuxUnitCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "BomId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CloseDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "CloseDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CrpFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "CrpFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CustBomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "CustBomId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DeclaredQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", System.Data.DataRowVersion.Original, null),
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
            new System.Data.SqlClient.SqlParameter("@Original_DemandId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "DemandId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free1", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free1", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free10", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free10", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free2", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free2", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free3", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free3", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free4", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free4", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free5", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free5", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free6", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free6", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free7", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free7", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free8", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free8", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Free9", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Free9", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_InvCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "InvCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_LeadTime", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "LeadTime", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MDeptCode", System.Data.SqlDbType.NVarChar, 12, System.Data.ParameterDirection.Input, false, 0, 0, "MDeptCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoClass", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "MoClass", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoLotCode", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "MoLotCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoTypeId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoTypeId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MrpQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "MrpQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OpScheduleType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "OpScheduleType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OrdFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "OrdFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OrgClsDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "OrgClsDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OrgStatus", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "OrgStatus", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_PartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "PartId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_PlanCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "PlanCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QcFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "QcFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QualifiedInQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedInQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "ReasonCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_RelsDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "RelsDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_RelsUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "RelsUser", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_RoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "RoutingId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SfcFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "SfcFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SoCode", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, false, 0, 0, "SoCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SoSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SoSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SoType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "SoType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SortSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Status", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "Status", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SupplyWhCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "SupplyWhCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WIPType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "WIPType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WhCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "WhCode", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_MOrder
            // 
            this.Da_MOrder.DeleteCommand = this.sqlDeleteCommand3;
            this.Da_MOrder.InsertCommand = this.sqlInsertCommand3;
            this.Da_MOrder.SelectCommand = this.sqlSelectCommand3;
            this.Da_MOrder.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_morder", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
            new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
            new System.Data.Common.DataColumnMapping("DueDate", "DueDate")})});
            this.Da_MOrder.UpdateCommand = this.sqlUpdateCommand3;
            // 
            // sqlDeleteCommand3
            // 
            this.sqlDeleteCommand3.CommandText = resources.GetString("sqlDeleteCommand3.CommandText");
            this.sqlDeleteCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DueDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DueDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_StartDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "StartDate", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand3
            // 
            this.sqlInsertCommand3.CommandText = "INSERT INTO mom_morder(MoDId, StartDate, DueDate) VALUES (@MoDId, @StartDate, @" +
                "DueDate); SELECT MoDId, StartDate, DueDate FROM mom_morder WHERE (MoDId = @MoDI" +
                "d)";
            this.sqlInsertCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, "StartDate"),
            new System.Data.SqlClient.SqlParameter("@DueDate", System.Data.SqlDbType.DateTime, 8, "DueDate")});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "SELECT MoDId, StartDate, DueDate FROM mom_morder";
            // 
            // sqlUpdateCommand3
            // 
            this.sqlUpdateCommand3.CommandText = resources.GetString("sqlUpdateCommand3.CommandText");
            this.sqlUpdateCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, "StartDate"),
            new System.Data.SqlClient.SqlParameter("@DueDate", System.Data.SqlDbType.DateTime, 8, "DueDate"),
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DueDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DueDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_StartDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "StartDate", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_MoRmk
            // 
            this.Da_MoRmk.DeleteCommand = this.sqlDeleteCommand4;
            this.Da_MoRmk.InsertCommand = this.sqlInsertCommand4;
            this.Da_MoRmk.SelectCommand = this.sqlSelectCommand4;
            this.Da_MoRmk.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_mormk", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("RemarkId", "RemarkId"),
            new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
            new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq"),
            new System.Data.Common.DataColumnMapping("Remark", "Remark")})});
            this.Da_MoRmk.UpdateCommand = this.sqlUpdateCommand4;
            // 
            // sqlDeleteCommand4
            // 
            this.sqlDeleteCommand4.CommandText = resources.GetString("sqlDeleteCommand4.CommandText");
            this.sqlDeleteCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_RemarkId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "RemarkId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, 0, 0, "Remark", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SortSeq", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand4
            // 
            this.sqlInsertCommand4.CommandText = "INSERT INTO mom_mormk(RemarkId, MoDId, SortSeq, Remark) VALUES (@RemarkId, @MoDId" +
                ", @SortSeq, @Remark); SELECT RemarkId, MoDId, SortSeq, Remark FROM mom_mormk WHE" +
                "RE (RemarkId = @RemarkId)";
            this.sqlInsertCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RemarkId", System.Data.SqlDbType.Int, 4, "RemarkId"),
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
            new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, "Remark")});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = "SELECT RemarkId, MoDId, SortSeq, Remark FROM mom_mormk";
            // 
            // sqlUpdateCommand4
            // 
            this.sqlUpdateCommand4.CommandText = resources.GetString("sqlUpdateCommand4.CommandText");
            this.sqlUpdateCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RemarkId", System.Data.SqlDbType.Int, 4, "RemarkId"),
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
            new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, "Remark"),
            new System.Data.SqlClient.SqlParameter("@Original_RemarkId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "RemarkId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, 0, 0, "Remark", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SortSeq", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_RemOrder
            // 
            this.Da_RemOrder.DeleteCommand = this.sqlDeleteCommand7;
            this.Da_RemOrder.InsertCommand = this.sqlInsertCommand7;
            this.Da_RemOrder.SelectCommand = this.sqlSelectCommand7;
            this.Da_RemOrder.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "mom_remorder", new System.Data.Common.DataColumnMapping[] {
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
            new System.Data.Common.DataColumnMapping("PartProLineId", "PartProLineId"),
            new System.Data.Common.DataColumnMapping("MoDId", "MoDId")})});
            this.Da_RemOrder.UpdateCommand = this.sqlUpdateCommand7;
            // 
            // sqlDeleteCommand7
            // 
            this.sqlDeleteCommand7.CommandText = resources.GetString("sqlDeleteCommand7.CommandText");
            this.sqlDeleteCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@IsNull_WcId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "WcId", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_WcId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "WcId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_OrgDays", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "OrgDays", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_OrgDays", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "OrgDays", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUCD", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUCD", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUCD", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUCD", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUSD", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUSD", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUSD", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUSD", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_FUCD", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "FUCD", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_FUCD", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "FUCD", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_FUSD", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "FUSD", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_FUSD", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "FUSD", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Days", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Days", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Days", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Days", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_AuxDailyQty", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "AuxDailyQty", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_AuxDailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "AuxDailyQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_DailyQty", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "DailyQty", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_DailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "DailyQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_PartProLineDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PartProLineDId", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_PartProLineDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "PartProLineDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_PartProLineId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PartProLineId", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_PartProLineId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "PartProLineId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand7
            // 
            this.sqlInsertCommand7.CommandText = resources.GetString("sqlInsertCommand7.CommandText");
            this.sqlInsertCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@WcId", System.Data.SqlDbType.Int, 0, "WcId"),
            new System.Data.SqlClient.SqlParameter("@OrgDays", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "OrgDays", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@LUCD", System.Data.SqlDbType.DateTime, 0, "LUCD"),
            new System.Data.SqlClient.SqlParameter("@LUSD", System.Data.SqlDbType.DateTime, 0, "LUSD"),
            new System.Data.SqlClient.SqlParameter("@FUCD", System.Data.SqlDbType.DateTime, 0, "FUCD"),
            new System.Data.SqlClient.SqlParameter("@FUSD", System.Data.SqlDbType.DateTime, 0, "FUSD"),
            new System.Data.SqlClient.SqlParameter("@Days", System.Data.SqlDbType.Int, 0, "Days"),
            new System.Data.SqlClient.SqlParameter("@AuxDailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "AuxDailyQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "DailyQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@PartProLineDId", System.Data.SqlDbType.Int, 0, "PartProLineDId"),
            new System.Data.SqlClient.SqlParameter("@PartProLineId", System.Data.SqlDbType.Int, 0, "PartProLineId"),
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId")});
            // 
            // sqlSelectCommand7
            // 
            this.sqlSelectCommand7.CommandText = "SELECT WcId, OrgDays, LUCD, LUSD, FUCD, FUSD, Days, AuxDailyQty, DailyQty, Part" +
                "ProLineDId, PartProLineId, MoDId FROM mom_remorder WHERE (MoDId = @MoDId)";
            this.sqlSelectCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId")});
            // 
            // sqlUpdateCommand7
            // 
            this.sqlUpdateCommand7.CommandText = resources.GetString("sqlUpdateCommand7.CommandText");
            this.sqlUpdateCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@WcId", System.Data.SqlDbType.Int, 0, "WcId"),
            new System.Data.SqlClient.SqlParameter("@OrgDays", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "OrgDays", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@LUCD", System.Data.SqlDbType.DateTime, 0, "LUCD"),
            new System.Data.SqlClient.SqlParameter("@LUSD", System.Data.SqlDbType.DateTime, 0, "LUSD"),
            new System.Data.SqlClient.SqlParameter("@FUCD", System.Data.SqlDbType.DateTime, 0, "FUCD"),
            new System.Data.SqlClient.SqlParameter("@FUSD", System.Data.SqlDbType.DateTime, 0, "FUSD"),
            new System.Data.SqlClient.SqlParameter("@Days", System.Data.SqlDbType.Int, 0, "Days"),
            new System.Data.SqlClient.SqlParameter("@AuxDailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "AuxDailyQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "DailyQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@PartProLineDId", System.Data.SqlDbType.Int, 0, "PartProLineDId"),
            new System.Data.SqlClient.SqlParameter("@PartProLineId", System.Data.SqlDbType.Int, 0, "PartProLineId"),
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@IsNull_WcId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "WcId", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_WcId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "WcId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_OrgDays", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "OrgDays", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_OrgDays", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "OrgDays", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUCD", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUCD", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUCD", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUCD", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_LUSD", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LUSD", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_LUSD", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LUSD", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_FUCD", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "FUCD", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_FUCD", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "FUCD", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_FUSD", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "FUSD", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_FUSD", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, false, 0, 0, "FUSD", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_Days", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "Days", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_Days", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Days", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_AuxDailyQty", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "AuxDailyQty", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_AuxDailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "AuxDailyQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_DailyQty", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "DailyQty", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_DailyQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "DailyQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_PartProLineDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PartProLineDId", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_PartProLineDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "PartProLineDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@IsNull_PartProLineId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PartProLineId", System.Data.DataRowVersion.Original, true, null, "", "", ""),
            new System.Data.SqlClient.SqlParameter("@Original_PartProLineId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "PartProLineId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null)});
        }

        #endregion

        public DAC_MOrder()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adds this instance to the container so the container disposes it along with its other
        /// components.
        /// </summary>
        public DAC_MOrder(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run first, because the adapters stay null until it creates
        /// them. Each of the seven adapters is then passed to ConnSetter.SetConnection with the
        /// same connection and transaction.
        /// </summary>
        public DAC_MOrder(SqlConnection connection, SqlTransaction transaction)
        {
            this.InitializeComponent();
            ConnSetter.SetConnection(this.Da_MoAllocateSub, connection, transaction);
            ConnSetter.SetConnection(this.Da_MoAllocate, connection, transaction);
            ConnSetter.SetConnection(this.Da_MOrder, connection, transaction);
            ConnSetter.SetConnection(this.Da_MoRmk, connection, transaction);
            ConnSetter.SetConnection(this.Da_Order, connection, transaction);
            ConnSetter.SetConnection(this.Da_OrderDetail, connection, transaction);
            ConnSetter.SetConnection(this.Da_RemOrder, connection, transaction);
        }
    }
}

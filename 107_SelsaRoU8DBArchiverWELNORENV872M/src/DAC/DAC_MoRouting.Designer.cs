using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DAC
{
	/// <summary>
	///		数据库交换文件 (工艺路线表)
	/// </summary>
	internal class DAC_MoRouting : Component
	{
		protected override void Dispose(bool disposing)
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		private IContainer components = null;
		public DAC_MoRouting()
		{
			InitializeComponent();
		}
		public DAC_MoRouting(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add( this );
			InitializeComponent();
		}
		public DAC_MoRouting( SqlConnection connection,SqlTransaction tranaction )
		{
			InitializeComponent();
			ConnSetter.SetConnection( Da_MoRouting, connection, tranaction );
			ConnSetter.SetConnection( Da_MoRoutingDetail, connection, tranaction );
			ConnSetter.SetConnection( Da_MoRoutingInsp, connection, tranaction );
			ConnSetter.SetConnection( Da_MoRoutingShift, connection, tranaction );
			ConnSetter.SetConnection( Da_MoRoutingRes, connection, tranaction );
		}

		public System.Data.SqlClient.SqlDataAdapter Da_MoRouting;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand8;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand8;
		public System.Data.SqlClient.SqlCommand sqlDeleteCommand8;
		public System.Data.SqlClient.SqlCommand sqlInsertCommand8;
        public System.Data.SqlClient.SqlDataAdapter Da_MoRoutingShift;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand12;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand12;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand12;
		public System.Data.SqlClient.SqlCommand sqlDeleteCommand12;
		public System.Data.SqlClient.SqlDataAdapter Da_MoRoutingRes;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand11;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand11;
		public System.Data.SqlClient.SqlCommand sqlDeleteCommand11;
		public System.Data.SqlClient.SqlCommand sqlInsertCommand11;
		public System.Data.SqlClient.SqlDataAdapter Da_MoRoutingInsp;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand10;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand10;
		public System.Data.SqlClient.SqlCommand sqlInsertCommand10;
		public System.Data.SqlClient.SqlCommand sqlUpdateCommand10;
		public System.Data.SqlClient.SqlDataAdapter Da_MoRoutingDetail;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand9;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand9;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand9;
		public System.Data.SqlClient.SqlCommand sqlUpdateCommand9;
		
		private void InitializeComponent()
		{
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
            new System.Data.Common.DataColumnMapping("ModifyTime", "ModifyTime"),
            new System.Data.Common.DataColumnMapping("CreateTime", "CreateTime"),
            new System.Data.Common.DataColumnMapping("Qty", "Qty"),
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
            new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
            new System.Data.Common.DataColumnMapping("MoId", "MoId")})});
			this.Da_MoRouting.UpdateCommand = this.sqlUpdateCommand8;
			// 
			// sqlDeleteCommand8
			// 
			this.sqlDeleteCommand8.CommandText = "DELETE FROM [sfc_morouting] WHERE (([MoRoutingId] = @Original_MoRoutingId))";
			this.sqlDeleteCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingId", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlInsertCommand8
			// 
			this.sqlInsertCommand8.CommandText = "INSERT INTO [sfc_morouting] ([MoRoutingId], [ModifyTime], [CreateTime], [Qty], [V" +
				"Tid], [Define16], [Define15], [Define14], [Define13], [Define12], [Define11], [" +
				"Define10], [Define9], [Define8], [Define7], [Define6], [Define5], [Define4], [D" +
				"efine3], [Define2], [Define1], [UpdCount], [ModifyUser], [ModifyDate], [CreateUs" +
				"er], [CreateDate], [MoDId], [MoId]) VALUES (@MoRoutingId, @ModifyTime, @CreateTim" +
				"e, @Qty, @VTid, @Define16, @Define15, @Define14, @Define13, @Define12, @Define11" +
				", @Define10, @Define9, @Define8, @Define7, @Define6, @Define5, @Define4, @Define" +
				"3, @Define2, @Define1, @UpdCount, @ModifyUser, @ModifyDate, @CreateUser, @CreateD" +
				"ate, @MoDId, @MoId);";
			this.sqlInsertCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 0, "MoRoutingId"),
            new System.Data.SqlClient.SqlParameter("@ModifyTime", System.Data.SqlDbType.DateTime, 0, "ModifyTime"),
            new System.Data.SqlClient.SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime, 0, "CreateTime"),
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null),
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
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId")});
			// 
			// sqlSelectCommand8
			// 
			this.sqlSelectCommand8.CommandText = @"SELECT MoRoutingId, ModifyTime, CreateTime, Qty, VTid, Define16, Define15, Define14, Define13, Define12, Define11, Define10, Define9, Define8, Define7, Define6, Define5, Define4, Define3, Define2, Define1, UpdCount, ModifyUser, ModifyDate, CreateUser, CreateDate, MoDId, MoId FROM sfc_morouting WHERE (MoRoutingId = @MoRoutingId)";
			this.sqlSelectCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, "MoRoutingId")});
			// 
			// sqlUpdateCommand8
			// 
			this.sqlUpdateCommand8.CommandText = @"UPDATE [sfc_morouting] SET [MoRoutingId] = @MoRoutingId, [ModifyTime] = @ModifyTime, [CreateTime] = @CreateTime, [Qty] = @Qty, [VTid] = @VTid, [Define16] = @Define16, [Define15] = @Define15, [Define14] = @Define14, [Define13] = @Define13, [Define12] = @Define12, [Define11] = @Define11, [Define10] = @Define10, [Define9] = @Define9, [Define8] = @Define8, [Define7] = @Define7, [Define6] = @Define6, [Define5] = @Define5, [Define4] = @Define4, [Define3] = @Define3, [Define2] = @Define2, [Define1] = @Define1, [UpdCount] = @UpdCount, [ModifyUser] = @ModifyUser, [ModifyDate] = @ModifyDate, [CreateUser] = @CreateUser, [CreateDate] = @CreateDate, [MoDId] = @MoDId, [MoId] = @MoId WHERE (([MoRoutingId] = @Original_MoRoutingId))";
			this.sqlUpdateCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 0, "MoRoutingId"),
            new System.Data.SqlClient.SqlParameter("@ModifyTime", System.Data.SqlDbType.DateTime, 0, "ModifyTime"),
            new System.Data.SqlClient.SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime, 0, "CreateTime"),
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null),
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
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingId", System.Data.DataRowVersion.Original, null)});
			// 
			// Da_MoRoutingShift
			// 
			this.Da_MoRoutingShift.DeleteCommand = this.sqlDeleteCommand12;
			this.Da_MoRoutingShift.InsertCommand = this.sqlInsertCommand12;
			this.Da_MoRoutingShift.SelectCommand = this.sqlSelectCommand12;
			this.Da_MoRoutingShift.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "sfc_moroutingshift", new System.Data.Common.DataColumnMapping[] {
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
            new System.Data.Common.DataColumnMapping("AuxQty", "AuxQty"),
            new System.Data.Common.DataColumnMapping("Remark", "Remark"),
            new System.Data.Common.DataColumnMapping("EQId", "EQId"),
            new System.Data.Common.DataColumnMapping("EmployCode", "EmployCode"),
            new System.Data.Common.DataColumnMapping("CompletedQty", "CompletedQty"),
            new System.Data.Common.DataColumnMapping("Qty", "Qty"),
            new System.Data.Common.DataColumnMapping("WorkShiftId", "WorkShiftId"),
            new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq"),
            new System.Data.Common.DataColumnMapping("MoRoutingDId", "MoRoutingDId")})});
			this.Da_MoRoutingShift.UpdateCommand = this.sqlUpdateCommand12;
			// 
			// sqlDeleteCommand12
			// 
			this.sqlDeleteCommand12.CommandText = "DELETE FROM [sfc_moroutingshift] WHERE (([MoRoutingShiftId] = @Original_MoRoutingS" +
				"hiftId))";
			this.sqlDeleteCommand12.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingShiftId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingShiftId", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlInsertCommand12
			// 
			this.sqlInsertCommand12.CommandText = "INSERT INTO [sfc_moroutingshift] ([MoRoutingShiftId], [Define37], [Define36], [De" +
				"fine35], [Define34], [Define33], [Define32], [Define31], [Define30], [Define29]," +
				" [Define28], [Define27], [Define26], [Define25], [Define24], [Define23], [Define" +
				"22], [AuxQty], [Remark], [EQId], [EmployCode], [CompletedQty], [Qty], [WorkShiftI" +
				"d], [SortSeq], [MoRoutingDId]) VALUES (@MoRoutingShiftId, @Define37, @Define36, @" +
				"Define35, @Define34, @Define33, @Define32, @Define31, @Define30, @Define29, @Defi" +
				"ne28, @Define27, @Define26, @Define25, @Define24, @Define23, @Define22, @AuxQty, " +
				"@Remark, @EQId, @EmployCode, @CompletedQty, @Qty, @WorkShiftId, @SortSeq, @MoRout" +
				"ingDId);";
			this.sqlInsertCommand12.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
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
            new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
            new System.Data.SqlClient.SqlParameter("@EQId", System.Data.SqlDbType.Int, 0, "EQId"),
            new System.Data.SqlClient.SqlParameter("@EmployCode", System.Data.SqlDbType.NVarChar, 0, "EmployCode"),
            new System.Data.SqlClient.SqlParameter("@CompletedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "CompletedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@WorkShiftId", System.Data.SqlDbType.Int, 0, "WorkShiftId"),
            new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId")});
			// 
			// sqlSelectCommand12
			// 
			this.sqlSelectCommand12.CommandText = @"SELECT MoRoutingShiftId, Define37, Define36, Define35, Define34, Define33, Define32, Define31, Define30, Define29, Define28, Define27, Define26, Define25, Define24, Define23, Define22, AuxQty, Remark, EQId, EmployCode, CompletedQty, Qty, WorkShiftId, SortSeq, MoRoutingDId FROM sfc_moroutingshift WHERE (MoRoutingShiftId = @MoRoutingShiftId)";
			this.sqlSelectCommand12.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingShiftId", System.Data.SqlDbType.Int, 4, "MoRoutingShiftId")});
			// 
			// sqlUpdateCommand12
			// 
			this.sqlUpdateCommand12.CommandText = @"UPDATE [sfc_moroutingshift] SET [MoRoutingShiftId] = @MoRoutingShiftId, [Define37] = @Define37, [Define36] = @Define36, [Define35] = @Define35, [Define34] = @Define34, [Define33] = @Define33, [Define32] = @Define32, [Define31] = @Define31, [Define30] = @Define30, [Define29] = @Define29, [Define28] = @Define28, [Define27] = @Define27, [Define26] = @Define26, [Define25] = @Define25, [Define24] = @Define24, [Define23] = @Define23, [Define22] = @Define22, [AuxQty] = @AuxQty, [Remark] = @Remark, [EQId] = @EQId, [EmployCode] = @EmployCode, [CompletedQty] = @CompletedQty, [Qty] = @Qty, [WorkShiftId] = @WorkShiftId, [SortSeq] = @SortSeq, [MoRoutingDId] = @MoRoutingDId WHERE (([MoRoutingShiftId] = @Original_MoRoutingShiftId))";
			this.sqlUpdateCommand12.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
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
            new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
            new System.Data.SqlClient.SqlParameter("@EQId", System.Data.SqlDbType.Int, 0, "EQId"),
            new System.Data.SqlClient.SqlParameter("@EmployCode", System.Data.SqlDbType.NVarChar, 0, "EmployCode"),
            new System.Data.SqlClient.SqlParameter("@CompletedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "CompletedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@WorkShiftId", System.Data.SqlDbType.Int, 0, "WorkShiftId"),
            new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingShiftId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingShiftId", System.Data.DataRowVersion.Original, null)});
			// 
			// Da_MoRoutingRes
			// 
			this.Da_MoRoutingRes.DeleteCommand = this.sqlDeleteCommand11;
			this.Da_MoRoutingRes.InsertCommand = this.sqlInsertCommand11;
			this.Da_MoRoutingRes.SelectCommand = this.sqlSelectCommand11;
			this.Da_MoRoutingRes.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "sfc_moroutingres", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("MoRoutingResId", "MoRoutingResId"),
            new System.Data.Common.DataColumnMapping("FeeType", "FeeType"),
            new System.Data.Common.DataColumnMapping("EffRate", "EffRate"),
            new System.Data.Common.DataColumnMapping("ResQty", "ResQty"),
            new System.Data.Common.DataColumnMapping("VTid", "VTid"),
            new System.Data.Common.DataColumnMapping("ResActivity", "ResActivity"),
            new System.Data.Common.DataColumnMapping("PlanFlag", "PlanFlag"),
            new System.Data.Common.DataColumnMapping("WorkHour", "WorkHour"),
            new System.Data.Common.DataColumnMapping("BaseType", "BaseType"),
            new System.Data.Common.DataColumnMapping("ResId", "ResId"),
            new System.Data.Common.DataColumnMapping("ResSeq", "ResSeq"),
            new System.Data.Common.DataColumnMapping("MoRoutingDId", "MoRoutingDId")})});
			this.Da_MoRoutingRes.UpdateCommand = this.sqlUpdateCommand11;
			// 
			// sqlDeleteCommand11
			// 
			this.sqlDeleteCommand11.CommandText = "DELETE FROM [sfc_moroutingres] WHERE (([MoRoutingResId] = @Original_MoRoutingRes" +
				"Id))";
			this.sqlDeleteCommand11.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingResId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingResId", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlInsertCommand11
			// 
			this.sqlInsertCommand11.CommandText = "INSERT INTO [sfc_moroutingres] ([MoRoutingResId], [FeeType], [EffRate], [ResQty]" +
				", [VTid], [ResActivity], [PlanFlag], [WorkHour], [BaseType], [ResId], [ResSeq], " +
				"[MoRoutingDId]) VALUES (@MoRoutingResId, @FeeType, @EffRate, @ResQty, @VTid, @Res" +
				"Activity, @PlanFlag, @WorkHour, @BaseType, @ResId, @ResSeq, @MoRoutingDId);";
			this.sqlInsertCommand11.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingResId", System.Data.SqlDbType.Int, 0, "MoRoutingResId"),
            new System.Data.SqlClient.SqlParameter("@FeeType", System.Data.SqlDbType.TinyInt, 0, "FeeType"),
            new System.Data.SqlClient.SqlParameter("@EffRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 6, 3, "EffRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ResQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ResQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
            new System.Data.SqlClient.SqlParameter("@ResActivity", System.Data.SqlDbType.NVarChar, 0, "ResActivity"),
            new System.Data.SqlClient.SqlParameter("@PlanFlag", System.Data.SqlDbType.TinyInt, 0, "PlanFlag"),
            new System.Data.SqlClient.SqlParameter("@WorkHour", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHour", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BaseType", System.Data.SqlDbType.TinyInt, 0, "BaseType"),
            new System.Data.SqlClient.SqlParameter("@ResId", System.Data.SqlDbType.Int, 0, "ResId"),
            new System.Data.SqlClient.SqlParameter("@ResSeq", System.Data.SqlDbType.Int, 0, "ResSeq"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId")});
			// 
			// sqlSelectCommand11
			// 
			this.sqlSelectCommand11.CommandText = @"SELECT MoRoutingResId, FeeType, EffRate, ResQty, VTid, ResActivity, PlanFlag, WorkHour, BaseType, ResId, ResSeq, MoRoutingDId FROM sfc_moroutingres WHERE (MoRoutingResId = @MoRoutingResId)";
			this.sqlSelectCommand11.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingResId", System.Data.SqlDbType.Int, 4, "MoRoutingResId")});
			// 
			// sqlUpdateCommand11
			// 
			this.sqlUpdateCommand11.CommandText = @"UPDATE [sfc_moroutingres] SET [MoRoutingResId] = @MoRoutingResId, [FeeType] = @FeeType, [EffRate] = @EffRate, [ResQty] = @ResQty, [VTid] = @VTid, [ResActivity] = @ResActivity, [PlanFlag] = @PlanFlag, [WorkHour] = @WorkHour, [BaseType] = @BaseType, [ResId] = @ResId, [ResSeq] = @ResSeq, [MoRoutingDId] = @MoRoutingDId WHERE (([MoRoutingResId] = @Original_MoRoutingResId))";
			this.sqlUpdateCommand11.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingResId", System.Data.SqlDbType.Int, 0, "MoRoutingResId"),
            new System.Data.SqlClient.SqlParameter("@FeeType", System.Data.SqlDbType.TinyInt, 0, "FeeType"),
            new System.Data.SqlClient.SqlParameter("@EffRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 6, 3, "EffRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ResQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ResQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
            new System.Data.SqlClient.SqlParameter("@ResActivity", System.Data.SqlDbType.NVarChar, 0, "ResActivity"),
            new System.Data.SqlClient.SqlParameter("@PlanFlag", System.Data.SqlDbType.TinyInt, 0, "PlanFlag"),
            new System.Data.SqlClient.SqlParameter("@WorkHour", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHour", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BaseType", System.Data.SqlDbType.TinyInt, 0, "BaseType"),
            new System.Data.SqlClient.SqlParameter("@ResId", System.Data.SqlDbType.Int, 0, "ResId"),
            new System.Data.SqlClient.SqlParameter("@ResSeq", System.Data.SqlDbType.Int, 0, "ResSeq"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingResId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingResId", System.Data.DataRowVersion.Original, null)});
			// 
			// Da_MoRoutingInsp
			// 
			this.Da_MoRoutingInsp.DeleteCommand = this.sqlDeleteCommand10;
			this.Da_MoRoutingInsp.InsertCommand = this.sqlInsertCommand10;
			this.Da_MoRoutingInsp.SelectCommand = this.sqlSelectCommand10;
			this.Da_MoRoutingInsp.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "sfc_moroutinginsp", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("MoRoutingInspId", "MoRoutingInspId"),
            new System.Data.Common.DataColumnMapping("OpTransType", "OpTransType"),
            new System.Data.Common.DataColumnMapping("ItestRule", "ItestRule"),
            new System.Data.Common.DataColumnMapping("CruleCode", "CruleCode"),
            new System.Data.Common.DataColumnMapping("VTid", "VTid"),
            new System.Data.Common.DataColumnMapping("MoRoutingDId", "MoRoutingDId"),
            new System.Data.Common.DataColumnMapping("AqlVal", "AqlVal"),
            new System.Data.Common.DataColumnMapping("QtLevel", "QtLevel"),
            new System.Data.Common.DataColumnMapping("QcProjectId", "QcProjectId"),
            new System.Data.Common.DataColumnMapping("DtUnit", "DtUnit"),
            new System.Data.Common.DataColumnMapping("DtStyle", "DtStyle"),
            new System.Data.Common.DataColumnMapping("DtNum", "DtNum"),
            new System.Data.Common.DataColumnMapping("DtRate", "DtRate"),
            new System.Data.Common.DataColumnMapping("DtMethod", "DtMethod"),
            new System.Data.Common.DataColumnMapping("QtMethod", "QtMethod")})});
			this.Da_MoRoutingInsp.UpdateCommand = this.sqlUpdateCommand10;
			// 
			// sqlDeleteCommand10
			// 
			this.sqlDeleteCommand10.CommandText = "DELETE FROM [sfc_moroutinginsp] WHERE (([MoRoutingInspId] = @Original_MoRoutingIn" +
				"spId))";
			this.sqlDeleteCommand10.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingInspId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingInspId", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlInsertCommand10
			// 
			this.sqlInsertCommand10.CommandText = "INSERT INTO [sfc_moroutinginsp] ([MoRoutingInspId], [OpTransType], [ItestRule], [" +
				"CruleCode], [VTid], [MoRoutingDId], [AqlVal], [QtLevel], [QcProjectId], [DtUnit], " +
				"[DtStyle], [DtNum], [DtRate], [DtMethod], [QtMethod]) VALUES (@MoRoutingInspId, " +
				"@OpTransType, @ItestRule, @CruleCode, @VTid, @MoRoutingDId, @AqlVal, @QtLevel, @Q" +
				"cProjectId, @DtUnit, @DtStyle, @DtNum, @DtRate, @DtMethod, @QtMethod);";
			this.sqlInsertCommand10.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 0, "MoRoutingInspId"),
            new System.Data.SqlClient.SqlParameter("@OpTransType", System.Data.SqlDbType.TinyInt, 0, "OpTransType"),
            new System.Data.SqlClient.SqlParameter("@ItestRule", System.Data.SqlDbType.TinyInt, 0, "ItestRule"),
            new System.Data.SqlClient.SqlParameter("@CruleCode", System.Data.SqlDbType.NVarChar, 0, "CruleCode"),
            new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@AqlVal", System.Data.SqlDbType.NVarChar, 0, "AqlVal"),
            new System.Data.SqlClient.SqlParameter("@QtLevel", System.Data.SqlDbType.SmallInt, 0, "QtLevel"),
            new System.Data.SqlClient.SqlParameter("@QcProjectId", System.Data.SqlDbType.Int, 0, "QcProjectId"),
            new System.Data.SqlClient.SqlParameter("@DtUnit", System.Data.SqlDbType.NVarChar, 0, "DtUnit"),
            new System.Data.SqlClient.SqlParameter("@DtStyle", System.Data.SqlDbType.SmallInt, 0, "DtStyle"),
            new System.Data.SqlClient.SqlParameter("@DtNum", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "DtNum", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DtRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 6, 3, "DtRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DtMethod", System.Data.SqlDbType.SmallInt, 0, "DtMethod"),
            new System.Data.SqlClient.SqlParameter("@QtMethod", System.Data.SqlDbType.Int, 0, "QtMethod")});
			// 
			// sqlSelectCommand10
			// 
			this.sqlSelectCommand10.CommandText = @"SELECT MoRoutingInspId, OpTransType, ItestRule, CruleCode, VTid, MoRoutingDId, AqlVal, QtLevel, QcProjectId, DtUnit, DtStyle, DtNum, DtRate, DtMethod, QtMethod FROM sfc_moroutinginsp WHERE (MoRoutingInspId = @MoRoutingInspId)";
			this.sqlSelectCommand10.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 4, "MoRoutingInspId")});
			// 
			// sqlUpdateCommand10
			// 
			this.sqlUpdateCommand10.CommandText = @"UPDATE [sfc_moroutinginsp] SET [MoRoutingInspId] = @MoRoutingInspId, [OpTransType] = @OpTransType, [ItestRule] = @ItestRule, [CruleCode] = @CruleCode, [VTid] = @VTid, [MoRoutingDId] = @MoRoutingDId, [AqlVal] = @AqlVal, [QtLevel] = @QtLevel, [QcProjectId] = @QcProjectId, [DtUnit] = @DtUnit, [DtStyle] = @DtStyle, [DtNum] = @DtNum, [DtRate] = @DtRate, [DtMethod] = @DtMethod, [QtMethod] = @QtMethod WHERE (([MoRoutingInspId] = @Original_MoRoutingInspId))";
			this.sqlUpdateCommand10.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 0, "MoRoutingInspId"),
            new System.Data.SqlClient.SqlParameter("@OpTransType", System.Data.SqlDbType.TinyInt, 0, "OpTransType"),
            new System.Data.SqlClient.SqlParameter("@ItestRule", System.Data.SqlDbType.TinyInt, 0, "ItestRule"),
            new System.Data.SqlClient.SqlParameter("@CruleCode", System.Data.SqlDbType.NVarChar, 0, "CruleCode"),
            new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@AqlVal", System.Data.SqlDbType.NVarChar, 0, "AqlVal"),
            new System.Data.SqlClient.SqlParameter("@QtLevel", System.Data.SqlDbType.SmallInt, 0, "QtLevel"),
            new System.Data.SqlClient.SqlParameter("@QcProjectId", System.Data.SqlDbType.Int, 0, "QcProjectId"),
            new System.Data.SqlClient.SqlParameter("@DtUnit", System.Data.SqlDbType.NVarChar, 0, "DtUnit"),
            new System.Data.SqlClient.SqlParameter("@DtStyle", System.Data.SqlDbType.SmallInt, 0, "DtStyle"),
            new System.Data.SqlClient.SqlParameter("@DtNum", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "DtNum", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DtRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 6, 3, "DtRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DtMethod", System.Data.SqlDbType.SmallInt, 0, "DtMethod"),
            new System.Data.SqlClient.SqlParameter("@QtMethod", System.Data.SqlDbType.Int, 0, "QtMethod"),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingInspId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingInspId", System.Data.DataRowVersion.Original, null)});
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
            new System.Data.Common.DataColumnMapping("ChangeRate", "ChangeRate"),
            new System.Data.Common.DataColumnMapping("MoId", "MoId"),
            new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
            new System.Data.Common.DataColumnMapping("SubQty", "SubQty"),
            new System.Data.Common.DataColumnMapping("FirstFlag", "FirstFlag"),
            new System.Data.Common.DataColumnMapping("ReworkQty", "ReworkQty"),
            new System.Data.Common.DataColumnMapping("ReworkedQty", "ReworkedQty"),
            new System.Data.Common.DataColumnMapping("PostReworkedQty", "PostReworkedQty"),
            new System.Data.Common.DataColumnMapping("RdReworkedQty", "RdReworkedQty"),
            new System.Data.Common.DataColumnMapping("PostScrapQty", "PostScrapQty"),
            new System.Data.Common.DataColumnMapping("RdScrapQty", "RdScrapQty")})});
			this.Da_MoRoutingDetail.UpdateCommand = this.sqlUpdateCommand9;
			// 
			// sqlDeleteCommand9
			// 
			this.sqlDeleteCommand9.CommandText = "DELETE FROM [sfc_moroutingdetail] WHERE (([MoRoutingDId] = @Original_MoRoutingDId" +
				"))";
			this.sqlDeleteCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlInsertCommand9
			// 
			this.sqlInsertCommand9.CommandText = "INSERT INTO [sfc_moroutingdetail] ([MoRoutingDId], [MoRoutingId], [OpSeq], [Opera" +
				"tionId], [Description], [WcId], [StartDate], [DueDate], [SubFlag], [SVendorCode]," +
				" [LtRate], [Remark], [BalQualifiedQty], [BalRefusedQty], [BalScrapQty], [BalDeclar" +
				"eQty], [BalMachiningQty], [LastFlag], [QualifiedQty], [RefusedQty], [ScrapQty], [" +
				"MoRoutingInspId], [Define22], [Define23], [Define24], [Define25], [Define26], [De" +
				"fine27], [Define28], [Define29], [Define30], [Define31], [Define32], [Define33], " +
				"[Define34], [Define35], [Define36], [Define37], [ReportFlag], [BFFlag], [FeeFlag]" +
				", [PlanSubFlag], [DeliveryDays], [AuxUnitCode], [ChangeRate], [MoId], [MoDId], [S" +
				"ubQty], [FirstFlag], [ReworkQty], [ReworkedQty], [PostReworkedQty], [RdReworkedQt" +
				"y], [PostScrapQty], [RdScrapQty]) VALUES (@MoRoutingDId, @MoRoutingId, @OpSeq, @O" +
				"perationId, @Description, @WcId, @StartDate, @DueDate, @SubFlag, @SVendorCode, @L" +
				"tRate, @Remark, @BalQualifiedQty, @BalRefusedQty, @BalScrapQty, @BalDeclareQty, @" +
				"BalMachiningQty, @LastFlag, @QualifiedQty, @RefusedQty, @ScrapQty, @MoRoutingInsp" +
				"Id, @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, " +
				"@Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Def" +
				"ine36, @Define37, @ReportFlag, @BFFlag, @FeeFlag, @PlanSubFlag, @DeliveryDays, @A" +
				"uxUnitCode, @ChangeRate, @MoId, @MoDId, @SubQty, @FirstFlag, @ReworkQty, @Reworke" +
				"dQty, @PostReworkedQty, @RdReworkedQty, @PostScrapQty, @RdScrapQty);";
			this.sqlInsertCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 0, "MoRoutingId"),
            new System.Data.SqlClient.SqlParameter("@OpSeq", System.Data.SqlDbType.NChar, 0, "OpSeq"),
            new System.Data.SqlClient.SqlParameter("@OperationId", System.Data.SqlDbType.Int, 0, "OperationId"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 0, "Description"),
            new System.Data.SqlClient.SqlParameter("@WcId", System.Data.SqlDbType.Int, 0, "WcId"),
            new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 0, "StartDate"),
            new System.Data.SqlClient.SqlParameter("@DueDate", System.Data.SqlDbType.DateTime, 0, "DueDate"),
            new System.Data.SqlClient.SqlParameter("@SubFlag", System.Data.SqlDbType.Bit, 0, "SubFlag"),
            new System.Data.SqlClient.SqlParameter("@SVendorCode", System.Data.SqlDbType.NVarChar, 0, "SVendorCode"),
            new System.Data.SqlClient.SqlParameter("@LtRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 6, 3, "LtRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
            new System.Data.SqlClient.SqlParameter("@BalQualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "BalQualifiedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalRefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "BalRefusedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "BalScrapQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalDeclareQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "BalDeclareQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalMachiningQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "BalMachiningQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@LastFlag", System.Data.SqlDbType.Bit, 0, "LastFlag"),
            new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 0, "MoRoutingInspId"),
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
            new System.Data.SqlClient.SqlParameter("@ReportFlag", System.Data.SqlDbType.Bit, 0, "ReportFlag"),
            new System.Data.SqlClient.SqlParameter("@BFFlag", System.Data.SqlDbType.Bit, 0, "BFFlag"),
            new System.Data.SqlClient.SqlParameter("@FeeFlag", System.Data.SqlDbType.Bit, 0, "FeeFlag"),
            new System.Data.SqlClient.SqlParameter("@PlanSubFlag", System.Data.SqlDbType.Bit, 0, "PlanSubFlag"),
            new System.Data.SqlClient.SqlParameter("@DeliveryDays", System.Data.SqlDbType.Int, 0, "DeliveryDays"),
            new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 0, "AuxUnitCode"),
            new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@SubQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "SubQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@FirstFlag", System.Data.SqlDbType.Bit, 0, "FirstFlag"),
            new System.Data.SqlClient.SqlParameter("@ReworkQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ReworkQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ReworkedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ReworkedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@PostReworkedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "PostReworkedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@RdReworkedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RdReworkedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@PostScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "PostScrapQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@RdScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RdScrapQty", System.Data.DataRowVersion.Current, null)});
			// 
			// sqlSelectCommand9
			// 
			this.sqlSelectCommand9.CommandText = @"SELECT MoRoutingDId, MoRoutingId, OpSeq, OperationId, Description, WcId, StartDate, DueDate, SubFlag, SVendorCode, LtRate, Remark, BalQualifiedQty, BalRefusedQty, BalScrapQty, BalDeclareQty, BalMachiningQty, LastFlag, QualifiedQty, RefusedQty, ScrapQty, MoRoutingInspId, Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37, ReportFlag, BFFlag, FeeFlag, PlanSubFlag, DeliveryDays, AuxUnitCode, ChangeRate, MoId, MoDId, SubQty, FirstFlag, ReworkQty, ReworkedQty, PostReworkedQty, RdReworkedQty, PostScrapQty, RdScrapQty FROM sfc_moroutingdetail WHERE (MoRoutingDId = @MoRoutingDId)";
			this.sqlSelectCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, "MoRoutingDId")});
			// 
			// sqlUpdateCommand9
			// 
			this.sqlUpdateCommand9.CommandText = @"UPDATE [sfc_moroutingdetail] SET [MoRoutingDId] = @MoRoutingDId, [MoRoutingId] = @MoRoutingId, [OpSeq] = @OpSeq, [OperationId] = @OperationId, [Description] = @Description, [WcId] = @WcId, [StartDate] = @StartDate, [DueDate] = @DueDate, [SubFlag] = @SubFlag, [SVendorCode] = @SVendorCode, [LtRate] = @LtRate, [Remark] = @Remark, [BalQualifiedQty] = @BalQualifiedQty, [BalRefusedQty] = @BalRefusedQty, [BalScrapQty] = @BalScrapQty, [BalDeclareQty] = @BalDeclareQty, [BalMachiningQty] = @BalMachiningQty, [LastFlag] = @LastFlag, [QualifiedQty] = @QualifiedQty, [RefusedQty] = @RefusedQty, [ScrapQty] = @ScrapQty, [MoRoutingInspId] = @MoRoutingInspId, [Define22] = @Define22, [Define23] = @Define23, [Define24] = @Define24, [Define25] = @Define25, [Define26] = @Define26, [Define27] = @Define27, [Define28] = @Define28, [Define29] = @Define29, [Define30] = @Define30, [Define31] = @Define31, [Define32] = @Define32, [Define33] = @Define33, [Define34] = @Define34, [Define35] = @Define35, [Define36] = @Define36, [Define37] = @Define37, [ReportFlag] = @ReportFlag, [BFFlag] = @BFFlag, [FeeFlag] = @FeeFlag, [PlanSubFlag] = @PlanSubFlag, [DeliveryDays] = @DeliveryDays, [AuxUnitCode] = @AuxUnitCode, [ChangeRate] = @ChangeRate, [MoId] = @MoId, [MoDId] = @MoDId, [SubQty] = @SubQty, [FirstFlag] = @FirstFlag, [ReworkQty] = @ReworkQty, [ReworkedQty] = @ReworkedQty, [PostReworkedQty] = @PostReworkedQty, [RdReworkedQty] = @RdReworkedQty, [PostScrapQty] = @PostScrapQty, [RdScrapQty] = @RdScrapQty WHERE (([MoRoutingDId] = @Original_MoRoutingDId))";
			this.sqlUpdateCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 0, "MoRoutingId"),
            new System.Data.SqlClient.SqlParameter("@OpSeq", System.Data.SqlDbType.NChar, 0, "OpSeq"),
            new System.Data.SqlClient.SqlParameter("@OperationId", System.Data.SqlDbType.Int, 0, "OperationId"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 0, "Description"),
            new System.Data.SqlClient.SqlParameter("@WcId", System.Data.SqlDbType.Int, 0, "WcId"),
            new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 0, "StartDate"),
            new System.Data.SqlClient.SqlParameter("@DueDate", System.Data.SqlDbType.DateTime, 0, "DueDate"),
            new System.Data.SqlClient.SqlParameter("@SubFlag", System.Data.SqlDbType.Bit, 0, "SubFlag"),
            new System.Data.SqlClient.SqlParameter("@SVendorCode", System.Data.SqlDbType.NVarChar, 0, "SVendorCode"),
            new System.Data.SqlClient.SqlParameter("@LtRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 6, 3, "LtRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
            new System.Data.SqlClient.SqlParameter("@BalQualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "BalQualifiedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalRefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "BalRefusedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "BalScrapQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalDeclareQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "BalDeclareQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalMachiningQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "BalMachiningQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@LastFlag", System.Data.SqlDbType.Bit, 0, "LastFlag"),
            new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 0, "MoRoutingInspId"),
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
            new System.Data.SqlClient.SqlParameter("@ReportFlag", System.Data.SqlDbType.Bit, 0, "ReportFlag"),
            new System.Data.SqlClient.SqlParameter("@BFFlag", System.Data.SqlDbType.Bit, 0, "BFFlag"),
            new System.Data.SqlClient.SqlParameter("@FeeFlag", System.Data.SqlDbType.Bit, 0, "FeeFlag"),
            new System.Data.SqlClient.SqlParameter("@PlanSubFlag", System.Data.SqlDbType.Bit, 0, "PlanSubFlag"),
            new System.Data.SqlClient.SqlParameter("@DeliveryDays", System.Data.SqlDbType.Int, 0, "DeliveryDays"),
            new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 0, "AuxUnitCode"),
            new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
            new System.Data.SqlClient.SqlParameter("@SubQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "SubQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@FirstFlag", System.Data.SqlDbType.Bit, 0, "FirstFlag"),
            new System.Data.SqlClient.SqlParameter("@ReworkQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ReworkQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ReworkedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ReworkedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@PostReworkedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "PostReworkedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@RdReworkedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RdReworkedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@PostScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "PostScrapQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@RdScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RdScrapQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", System.Data.DataRowVersion.Original, null)});
		}
		#endregion
	}
}

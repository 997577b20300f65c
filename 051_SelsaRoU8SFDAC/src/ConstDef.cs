/*
 * Holds the string constants that name the DataSet tables the data-access classes fill and
 * persist. It also holds the voucher type codes that pair with those tables when key values are
 * assigned before saving. DACMoRouting.Save pairs each Morouting table name with the VoucherType
 * constant of the same suffix. DACCommonPRouting uses only the two CommonPRouting table names.
 */
namespace SelsaRo.U8.SF.DAC
{
	/// <summary>
	/// Internal, so these names are shared only within this assembly, and every member is a
	/// compile-time constant.
	/// </summary>
	internal class ConstDef
	{
		#region 常量声明（用于数据表）

		/// <summary>
		/// Each DataTable_ value is the table name inside a DataSet. The same string goes to _Fill
		/// when loading and to _Persist when saving, so changing it renames the table on both
		/// paths.
		/// </summary>
		public const string DataTable_Morouting = "Morouting";
		public const string DataTable_MoroutingInsp = "MoroutingInsp";
		public const string DataTable_MoroutingDetail = "MoroutingDetail";
		public const string DataTable_MoroutingRes = "MoroutingRes";
		public const string DataTable_MoroutingShift = "MoroutingShift";
		public const string DataTable_OperationInsp = "OperationInsp";
		public const string DataTable_Operation = "Operation";
		public const string DataTable_OperationRes = "OperationRes";
		public const string DataTable_OpTransform = "OpTransform";
		public const string DataTable_PRouting = "PRouting";
		public const string DataTable_ProutingPart = "ProutingPart";
		public const string DataTable_ProutingDetail = "ProutingDetail";
		public const string DataTable_ProutingDInsp = "ProutingDInsp";
		public const string DataTable_ProutingDRes = "ProutingDRes";
		public const string DataTable_Resource = "Resource";
		public const string DataTable_ResQty = "ResQty";
		public const string DataTable_ResException = "ResException";
		public const string DataTable_WorkhrNote = "WorkhrNote";
		public const string DataTable_WorkhrNoteSum = "WorkhrNoteSum";
		public const string DataTable_WorkhrNoteReason = "WorkhrNoteReason";
		public const string DataTable_WorkhrNoteDetail = "WorkhrNoteDetail";
		public const string DataTable_WorkShift = "WorkShift";
		public const string DataTable_WorkCenter = "WorkCenter";
		/// <summary>
		/// The two CommonPRouting names have no VoucherType counterpart below, and in
		/// DACCommonPRouting they are only filled and persisted, never registered for key setting.
		/// </summary>
		public const string DataTable_CommonPRouting_SharingPRouting = "SharingPRouting";
		public const string DataTable_CommonPRouting_CommonPRoutings = "CommonPRoutings";

		//参考PK_Def表对应的单据类型

		public const string VoucherType_Morouting = "sfc_morouting";
		/// <summary>
		/// The VoucherType_ values are lower-case codes; each is paired with the DataTable_
		/// constant of the same suffix when added to a PKSetterParameter, as DACMoRouting.Save does
		/// for its five routing tables.
		/// </summary>
		public const string VoucherType_MoroutingInsp = "sfc_moroutinginsp";
		public const string VoucherType_MoroutingDetail = "sfc_moroutingdetail";
		public const string VoucherType_MoroutingRes = "sfc_moroutingres";
		public const string VoucherType_MoroutingShift = "sfc_moroutingshift";
		public const string VoucherType_OperationInsp = "sfc_operationinsp";
		public const string VoucherType_Operation = "sfc_operation";
		public const string VoucherType_OperationRes = "sfc_operationres";
		public const string VoucherType_OpTransform = "sfc_optransform";
		public const string VoucherType_PRouting = "sfc_prouting";
		public const string VoucherType_ProutingPart = "sfc_proutingpart";
		public const string VoucherType_ProutingDetail = "sfc_proutingdetail";
		public const string VoucherType_ProutingDInsp = "sfc_proutingdinsp";
		public const string VoucherType_ProutingDRes = "sfc_proutingdres";
		public const string VoucherType_Resource = "sfc_resource";
		public const string VoucherType_ResQty = "sfc_resqty";
		public const string VoucherType_ResException = "sfc_resexception";
		public const string VoucherType_WorkhrNote = "sfc_workhrnote";
		public const string VoucherType_WorkhrNoteSum = "sfc_workhrnotesum";
		public const string VoucherType_WorkhrNoteReason = "sfc_workhrnotereason";
		public const string VoucherType_WorkhrNoteDetail = "sfc_workhrnotedetail";
		public const string VoucherType_WorkShift = "sfc_workshift";
		public const string VoucherType_WorkCenter = "sfc_workcenter";

		#endregion

		/// <summary>
		/// The private constructor stops instances being created, so members are reached through
		/// the class name only.
		/// </summary>
		private ConstDef() { }

	}

}

/*
 * Shared constants for the workflow plugins. They cover the key names read from and written to the
 * flow key set, the action names GetActionType maps to, and the voucher type codes. They also hold
 * database field and table names, exception-handling results, and the iFlowState values the audit
 * actions write.
 */
using System;
using System.Data.SqlClient;
using System.Resources;
using System.Resources.Tools;
using UFIDA.U8.Audit.Interface;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Server.BusinessObject;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;

namespace SelsaRo.U8.IM.WorkFlowPlugins.Common
{
	internal class FlowConstResource
	{
		public const string Para_VoucherId = "VoucherId";
        public const string Para_VoucherCode = "VoucherCode";
        public const string Para_VoucherType = "VoucherType";
        public const string Para_Ufts = "Ufts";

        /// <summary>
        /// Action_Name is the key read from a key-set action; the _Int forms are the numeric
        /// spellings GetActionType also accepts.
        /// </summary>
        public const string Action_Name = "Action";
		public const string Action_Agree = "agree";
		public const string Action_DisAgree = "disagree";
		public const string Action_Reject = "reject";
		public const string Action_Agree_Int = "1";
		public const string Action_DisAgree_Int = "2";

        /// <summary>
        /// These match the cases in FlowFactory, which lowercases its input before comparing.
        /// </summary>
        public const string VoucherType_Order = "im23";
        public const string VoucherType_Credit = "im28";

        public const string DBField_FlowState = "iFlowState";
        public const string DBField_ReturnCount = "iReturnCount";
        public const string DBField_cverifier = "cverifier";
        public const string DBField_iverifystate = "iverifystate";
        public const string DBField_dverifierdate = "dverifierdate";
        public const string DBField_dverifierdate_order = "dverifydate";

		public const string DBTable_CreditHeader = "im_credit";
		public const string DBTable_CreditDetail = "im_creditdetail";
		public const string DBTable_OrderHeader = "im_order";
		public const string DBTable_OrderDetail = "im_orderdetail";

        public const string Exception_UnHandle = "UnHandle";
        public const string Exception_ReHandle = "ReHandle";
        public const string Exception_dommsg = "dommsg";


        /// <summary>
        /// Values the actions write: agree 2, disagree -1, reject 0, and the undo of any action 1.
        /// </summary>
        public const int Value_FlowState_DisAgree = -1;
		public const int Value_FlowState_Default = 0;
		public const int Value_FlowState_InAudit = 1;
		public const int Value_FlowState_Agree = 2;
		public const int Value_ReturnCount_Default = 0;
		/// <summary>
		/// Marks a column that UpdateFlowField must leave unchanged. UpdateFlowField compares
		/// against the literal -100, so the two must stay equal.
		/// </summary>
		public const int Value_Ignore = -100;
        
		public FlowConstResource()
		{
		}
	}
}

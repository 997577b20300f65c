/*
 * Fetches work-hour note rows for the id set through MoDId and hands the "WorkHrNoteData" table to
 * the DPRelationList base, so MoDId must be set before loading.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DP;


namespace SelsaRo.U8.SF.UIP
{
	public class FC03002_RLWorkHrNote : DPRelationList {
		/// <summary>
		/// Stays Int32.MinValue until MoDId is set; setting null stores 0.
		/// </summary>
		private int __moDId = Int32.MinValue;

		private DataSet __list = null;

		public FC03002_RLWorkHrNote() : base("SFC") {
		}
		public string MoDId {
			get { return __moDId.ToString( ); }
			set { __moDId = Convert.ToInt32( value ); }
		}
		protected override void _LoadListData( ) {
			__list = SFExecutor.BFMoRouting_GetWorkHrNoteDataByMoDId( __moDId,this);
		}
		protected override void _ApplyListDataTable( out DataSet ds, out string[] dataTables ) {
			ds = __list;
			dataTables = new string[] { "WorkHrNoteData" };
		}
	}
}

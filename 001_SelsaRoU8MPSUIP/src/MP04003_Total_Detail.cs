/*
 * Loads the schedule rows behind one time-bucket row chosen on a previous view. It reads the part,
 * order, policy and exclusive keys from that view's head row and the date range from its selected
 * detail row, then asks the MPS executor for the current or the backup schedule.
 */
using System;
using System.Data;
using System.Collections;

using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.MPS.UIP.ScheduleQuery;

namespace SelsaRo.U8.MPS.UIP
{

	/// <summary>
	/// 物料需求详细信息查询类
	/// </summary>
	public class MP04003_Total_Detail : Schedule_DetailPartQuery
	{
		public MP04003_Total_Detail() : base() { }

		protected override void LoadBillData(out DataRow headRow, out DataSet bodyDs)
		{
			DataRow detailRow = this.ParaSchema.AboveDetailData[this.ParaSchema.AboveDetailCurrentRowIndex].Row;

			Hashtable ht = new System.Collections.Hashtable();
			ht.Add("Version", this.ParaSchema.Version); //版本

			ht.Add("PartId", (int)this.ParaSchema.AboveHeadRow["PartId"]);
			// Convert.ToByte accepts any numeric type stored in the column, unlike the direct
			// casts around it, which need the exact type.
			Byte currentSoType = System.Convert.ToByte(this.ParaSchema.AboveHeadRow["SoType"]);
			ht.Add("SoType", currentSoType);
			ht.Add("SoDId", (int)this.ParaSchema.AboveHeadRow["SoDId"]);
			ht.Add("Police", (string)this.ParaSchema.AboveHeadRow["Police"]);
			ht.Add("ProjectId", this.ParaSchema.ProjectItem.ProjectId);
			ht.Add("ExclusiveFlag", (bool)this.ParaSchema.AboveHeadRow["ExclusiveFlag"]);
			ht.Add("StartDate", (System.DateTime)detailRow["StartDate"]);
			ht.Add("EndDate", (System.DateTime)detailRow["EndDate"]);
			ScheduleDs dsSchedule = null;
			// A version other than the two listed leaves dsSchedule null, so bodyDs comes back
			// null.
			switch (this.ParaSchema.Version)
			{
				case EnumScheduleVersion.NewVersion:  //新版本
					dsSchedule = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFSchedule_LoadByPartId(ht, this);
					break;
				case EnumScheduleVersion.HistoryVersion:  //历史版本
					dsSchedule = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFScheduleBak_LoadByPartId(ht, this);
					break;
			}
			bodyDs = dsSchedule;
			// The head is the previous view's head row, passed through unchanged.
			headRow = this.ParaSchema.AboveHeadRow;
		}
	}
}

/*
 * Loads one bill from a row the caller has already chosen in ParaSchema's result view: that row
 * becomes the head, and its PartId, with the schedule version, time bucket code and project id, is
 * used to fetch the detail DataSet from MPSExecutor.
 */
using System.Data;
using System.Collections;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP.ToADO;
using SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery
{
    /// <summary>
    /// 与Schedule_TotalSummary相当于以子表为主表，以父表为子表的关系相反
    /// </summary>
	public class Schedule_TotalSummaryQuery : Schedule_TotalSummary
	{
        /// <summary>
        /// 禁止new该对象
        /// </summary>
        internal Schedule_TotalSummaryQuery() { }

		/// <summary>
		/// The head row is read twice, here and in GetDetailData, and both reads use the same view
		/// index.
		/// </summary>
		protected override void LoadBillData(out DataRow headRow,out DataSet bodyDs)
		{
			headRow = GetHeadRow();
			bodyDs  = GetDetailData();
		}

		private DataRow GetHeadRow()
		{
            return ParaSchema.AboveDetailData[ParaSchema.AboveDetailCurrentRowIndex].Row;		
		}

		private DataSet GetDetailData()
		{
			DataRow dr = GetHeadRow();

			DataSet ds = new DataSet();
            Hashtable ht = new Hashtable();

            // The version enum is cast to int and then to byte. TimeBucketItem and ProjectItem
            // must not be null, or these lines throw NullReferenceException.
            ht.Add("Version", (byte)(int)ParaSchema.Version);
            ht.Add("PartId", (int)dr["PartId"]);
            ht.Add("TbCode", ParaSchema.TimeBucketItem.TbCode);
            ht.Add("ProjectId", ParaSchema.ProjectItem.ProjectId);

            ds = MPSExecutor.BFMps_MP04011GetSchTotal(ht, this);

            if (ds != null)
            {
                // Only the first table is changed; a null result is returned as it is.
                DataTable dt = ds.Tables[0];

                //加入的需求总和列
                if (!dt.Columns.Contains("CountQty"))
                {
                    dt.Columns.Add("CountQty", typeof(decimal));
                }
            }

            return ds;
		}
	}
}

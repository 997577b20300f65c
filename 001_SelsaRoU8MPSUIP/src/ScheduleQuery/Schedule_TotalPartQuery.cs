/*
 * Loads one material's schedule view from the row selected on the previous summary view. That row
 * becomes the head, and the body comes from the MPS executor after current stock has been fetched
 * into OnHand. Sales-order columns missing from the body table are added and filled with the
 * selected row's values.
 */
using System;
using System.Collections;
using System.Data;

using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery
{
	/// <summary>
	/// 物料需求详细查询类
	/// </summary>
	public class Schedule_TotalPartQuery : Schedule_TotalPart
	{
		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		internal Schedule_TotalPartQuery()
			: base()
		{ }
		#endregion

		#region 重载方法
		/// <summary>
		/// 装载数据
		/// </summary>
		protected override void LoadBillData(out DataRow HeadRow, out DataSet SchDs)
		{
			// The head and the query keys below both come from the same selected summary row.
			HeadRow = this.ParaSchema.AboveDetailData[this.ParaSchema.AboveDetailCurrentRowIndex].Row;

			SchDs = this.GetDetailData();
		}
		#endregion

		private DataSet GetDetailData()
		{
			DataRow detailRow = this.ParaSchema.AboveDetailData[this.ParaSchema.AboveDetailCurrentRowIndex].Row;

			DataSet ds = new DataSet();
			Hashtable ht = new Hashtable();
			ht.Add("Version", this.ParaSchema.Version);//版本
			ht.Add("PartId", (int)detailRow["PartId"]);
			ht.Add("SoType", (byte)detailRow["SoType"]);
			ht.Add("SoDId", (int)detailRow["SoDId"]);
			ht.Add("ProjectId", this.ParaSchema.ProjectItem.ProjectId);
			// Only the exact policy code "LP" sends true; any other value sends false.
			if (detailRow["Police"].ToString().Equals("LP"))//供需政策
			{
				ht.Add("Police", true);
			}
			else
			{
				ht.Add("Police", false);
			}

			// 取现存量
			DataSet StockTable = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFMps_GetCurrentStock(ht, this);
			// A null stock data set gives zero on hand; otherwise the first CurrentStock row's
			// Onhand is used, unboxed as a decimal.
			if (StockTable == null)
			{
				this.OnHand = 0;
			}
			else
			{
				this.OnHand = (decimal)StockTable.Tables["CurrentStock"].Rows[0]["Onhand"];
			}

			ht.Add("TbCode", this.ParaSchema.TimeBucketItem.TbCode);
			// The version entry is replaced with its byte value before the schedule call; the
			// stock call above received the enum.
			ht["Version"] = (byte)this.ParaSchema.Version;//版本
			ds = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFMps_MP04003GetSchTotal(ht, this);
			if (ds != null)
			{
				DataTable dt = ds.Tables[0];
				// Columns are added only if absent, so the head properties and CalculateCountQty
				// can read them on every row.
				if (!dt.Columns.Contains("SoCode"))
				{
					dt.Columns.Add("SoCode", typeof(string));
				}
				if (!dt.Columns.Contains("SoSeq"))
				{
					dt.Columns.Add("SoSeq", typeof(int));
				}
				if (!dt.Columns.Contains("SoDId"))
				{
					dt.Columns.Add("SoDId", typeof(int));
				}
				if (!dt.Columns.Contains("SoType"))
				{
					dt.Columns.Add("SoType", typeof(byte));
				}
				if (!dt.Columns.Contains("CountQty"))
				{
					dt.Columns.Add("CountQty", typeof(decimal));
				}
				foreach (DataRow row in dt.Rows)
				{
					// Every body row copies the sales-order keys of the selected summary row.
					row["SoCode"] = detailRow["SoCode"].ToString();
					row["SoSeq"] = (int)detailRow["SoSeq"];
					row["SoDId"] = (int)detailRow["SoDId"];
					row["SoType"] = (byte)detailRow["SoType"];
				}
			}
			return ds;
		}
	}
}

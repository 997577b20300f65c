/*
 * Provides a process-wide hashtable of known table names, each stored with itself as both key and
 * value, built on the first read of TableNames. The field is static and the hashtable is returned
 * as is, so every caller shares one instance, and any entry a caller adds or removes is seen by
 * all later readers. The comments inside the getter group the names by business area.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Framework.DataModel
{
	/// <summary>
	/// Summary description for UFTableName.
	/// </summary>

    [Serializable]
	public class UFTableName
	{
		#region All Layout Keys
		/// <summary>
		/// Null until the first read of TableNames; after that, every read returns this same
		/// instance.
		/// </summary>
		private static Hashtable _htTableName;
		public static Hashtable TableNames
		{
			get
			{
				// Once built, the hashtable is returned without being rebuilt, so changes made by
				// callers persist.
				if (_htTableName != null) return _htTableName;
				// The field is assigned before it is filled, and Hashtable.Add throws
				// ArgumentException on a repeated key. A duplicate name in the list below would
				// stop the fill part-way and leave a partly filled hashtable that later reads
				// return.
				_htTableName = new Hashtable();

				//标记单
				_htTableName.Add("Mark","Mark");
				_htTableName.Add("OrderHeader","OrderHeader");
				_htTableName.Add("OrderDetail","OrderDetail");
				_htTableName.Add("OrderAssistant","OrderAssistant");

				//档案
				_htTableName.Add("PriceArchiveHeader","PriceArchiveHeader");
				_htTableName.Add("PriceArchiveDetail","PriceArchiveDetail");

				_htTableName.Add("ArcIncoterms","ArcIncoterms");
				_htTableName.Add("ArcTradeMode","ArcTradeMode");
				_htTableName.Add("ArcNation","ArcNation");
				_htTableName.Add("ArcPort", "ArcPort");

				//款型档案
				_htTableName.Add("ArcMarkHeader","ArcMarkHeader");
				_htTableName.Add("ArcMarkDetail", "ArcMarkDetail");

				_htTableName.Add("ArcHeads","ArcHeads");
				_htTableName.Add("ArcMark","ArcMark");

				//系统设置
				_htTableName.Add("SystemOptionHeader","SystemOptionHeader");
				_htTableName.Add("SystemOptionDetail","SystemOptionDetail");

				//托运单据
				_htTableName.Add("ConsignmentHeader","ConsignmentHeader");
				_htTableName.Add("ConsignmentDetail","ConsignmentDetail");
				_htTableName.Add("StockupHeader","StockupHeader");
				_htTableName.Add("StockupDetail","StockupDetail");
				_htTableName.Add("PackingHeader","PackingHeader");
				_htTableName.Add("PackingDetail","PackingDetail");

				_htTableName.Add("UnconsignmentHeader","UnconsignmentHeader");
				_htTableName.Add("UnconsignmentDetail","UnconsignmentDetail");

				//报价单
				_htTableName.Add("QuotationHeader","QuotationHeader");
				_htTableName.Add("QuotationDetail","QuotationDetail");

				//票据
				_htTableName.Add("InvoiceHeader","InvoiceHeader");
				_htTableName.Add("InvoiceDetail","InvoiceDetail");

				_htTableName.Add("UnInvoiceHeader","UnInvoiceHeader");
				_htTableName.Add("UnInvoiceDetail","UnInvoiceDetail");

				_htTableName.Add("FaceMark","FaceMark");
				_htTableName.Add("SideMark","SideMark");

				//利润
				_htTableName.Add("ProfitMain","ProfitMain");
				_htTableName.Add("LocalProfit","LocalProfit");
				_htTableName.Add("ForeignProfit","ForeignProfit");

				//费用
				_htTableName.Add("FareHeader","FareHeader");
				_htTableName.Add("FareDetail","FareDetail");

				//外运付费
				_htTableName.Add("CreditHeader","CreditHeader");
				_htTableName.Add("CreditDetail","CreditDetail");

				//环节
				_htTableName.Add("Phase","Phase");
				_htTableName.Add("PhaseToVouchs","PhaseToVouchs");

				//工序
				_htTableName.Add("ProcessHeader","ProcessHeader");
				_htTableName.Add("ProcessDetail", "ProcessDetail");

				//计划单
				_htTableName.Add("PlanHeader","PlanHeader");
				_htTableName.Add("PlanDetail","PlanDetail");

				//生产通知单
				_htTableName.Add("ExecutionHeader","ExecutionHeader");
				_htTableName.Add("ExecutionDetail","ExecutionDetail");

				return _htTableName;			
			}
		}
		#endregion
	}
}

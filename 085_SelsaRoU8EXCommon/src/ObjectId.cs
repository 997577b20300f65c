/*
 * String identifiers for EX and IM document types, plus lookups that map an identifier to the
 * names of its header and detail tables. The EX lookups fall back to the order tables for any
 * identifier they do not list. The IM lookups instead throw ApplicationException for unknown
 * identifiers and match regardless of letter case. Several IM identifiers share one pair of
 * tables. Callers pass one of these constants and use the returned name to reach the matching
 * table.
 */
using System;

namespace SelsaRo.U8.EX.Common
{
    /// <summary>
    /// Define EX system object Ids. ex: 
    /// </summary>
    public sealed class ObjectId
    {
        /// <summary>
        /// Named by both EX lookups and also used as the fallback for any identifier they do not
        /// list.
        /// </summary>
        public const string Order = "EX23";
        public const string PriceArchive = "EX20";
        public const string Quotation = "EX22";

        public const string Consignment = "EX24";

        public const string Unconsignment = "EX25";

        public const string Credit = "EX28";

        public const string Stockup = "EX30";

        public const string Packing = "EX31";

        public const string Incoterms = "EX41";

        public const string TradeMode = "EX42";

        public const string Nation = "EX43";

        public const string Port = "EX44";

        public const string Mark = "EX16";

        public const string Fare = "EX29";

		public const string Invoice = "EX26";
		
		public const string UnInvoice = "EX27";
		
        #region module ProcessReckon
        
        /// <summary>
        /// 工序单据
        /// </summary>
        public const string Phase = "EX50";
        /// <summary>
        /// 加工工艺流程
        /// </summary>
        public const string ProcessDefine = "EX51"; 
        /// <summary>
        /// 生产加工工序计划单
        /// </summary>
        public const string ProcessPlan = "EX52";
        /// <summary>
        /// 生产加工执行单
        /// </summary>
        public const string Execution = "EX53";

        #endregion

        public const string PuOrder = "88";
        //其他模块添加规定模块编码常量的地方，用于和EX发生关系。
        public const string MoOrder = "";

        /// <summary>
        /// 返回表头表名
        /// </summary>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public static string HeaderTableNameOf(string objectId)
        {
            // Matches exactly, so letter case matters; a null identifier reaches the default
            // branch.
            switch (objectId)
            {
                case ObjectId.Quotation:
                    return "QuotationHeader";
                case ObjectId.Order:
                    return "OrderHeader";
                case ObjectId.Consignment:
                    return "ConsignmentHeader";
                case ObjectId.Stockup:
                    return "StockupHeader";
                case ObjectId.Invoice:
                    return "InvoiceHeader";
                case ObjectId.UnInvoice:
                    return "UnInvoiceHeader";
                case ObjectId.Credit:
                    return "CreditHeader";
				case ObjectId.Fare: 
					return "FareHeader";
				case ObjectId.Unconsignment: 
					return "UnconsignmentHeader";
                // Any identifier not listed, such as PriceArchive, Packing, Incoterms or the
                // process identifiers, gets the order header table rather than an error.
                default:
                    return "OrderHeader";
            }
        }
        /// <summary>
        /// 返回表体表名
        /// </summary>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public static string DetailTableNameOf(string objectId)
        {
            // Mirrors the header lookup, with the same list of identifiers and the same exact
            // matching.
            switch (objectId)
            {
                case ObjectId.Quotation:
                    return "QuotationDetail";
                case ObjectId.Order:
                    return "OrderDetail";
                case ObjectId.Consignment:
                    return "ConsignmentDetail";
                case ObjectId.Stockup:
                    return "StockupDetail";
                case ObjectId.Invoice:
                    return "InvoiceDetail";
                case ObjectId.UnInvoice:
                    return "UnInvoiceDetail";
                case ObjectId.Credit:
                    return "CreditDetail";
				case ObjectId.Fare: 
					return "FareDetail";
				case ObjectId.Unconsignment: 
					return "UnconsignmentDetail";
                // As with the header lookup, unlisted identifiers get the order detail table.
                default:
                    return "OrderDetail";
            }
        }
	}
    /// <summary>
    /// Define IM system object Ids. ex: 
    /// </summary>
	public sealed class IMObjectId
	{
		public const string Order = "IM23";
        public const string Credit = "IM28";

        public const string Calc = "IM29";

        public const string RdRecord = "IM24";

        public const string Arrival = "IM25";

        public const string UnArrival = "IM26";

        public const string Reject = "IM27";

        public const string Invoice = "IM90";

        public const string UnInvoice = "IM91";

        public const string FeeInvoice = "IM92";

        public const string UnFeeInvoice = "IM93";

        /// <summary>
        /// Unlike the EX lookup, this one has no fallback and accepts identifiers in any letter
        /// case.
        /// </summary>
        public static string HeaderTableNameOf(string objectId)
        {
            // Upper-casing lets "im23" match IMObjectId.Order; a null identifier throws
            // NullReferenceException here.
            switch (objectId.ToUpper())
            {
                case IMObjectId.Order :
                    return "OrderHeader";
                case IMObjectId.Calc:
                    return "CalcHeader";
                case IMObjectId.Invoice:
                    return "InvoiceHeader";
                case IMObjectId.FeeInvoice:
                    return "FeeInvoiceHeader";
                case IMObjectId.UnFeeInvoice:
                    return "UnFeeInvoiceHeader";
                case IMObjectId.UnInvoice:
                    return "UnInvoiceHeader";
                case IMObjectId.Credit:
                    return "CreditHeader";
                case IMObjectId.RdRecord:
                    return "RdRecordHeader";
                case IMObjectId.Arrival:
                    return "ArrivalHeader";
                // UnArrival and Reject share the arrival header table with Arrival.
                case IMObjectId.UnArrival:
                    return "ArrivalHeader";
                case IMObjectId.Reject:
                    return "ArrivalHeader";
                // Unknown identifiers throw instead of falling back to a default table.
                default:
                    throw new ApplicationException("没有为该单据定义表头表名！");
            }
        }
        /// <summary>
        /// Uses the same identifiers, matching rules and error path as the header lookup.
        /// </summary>
        public static string DetailTableNameOf(string objectId)
        {
            switch (objectId.ToUpper())
            {
                case IMObjectId.Order :
                    // Uses the plural names "OrderDetails" and "CalcDetails", unlike the singular
                    // names elsewhere and in the EX lookup.
                    return "OrderDetails";
                case IMObjectId.Calc:
                    return "CalcDetails";
                case IMObjectId.Invoice:
                    return "InvoiceDetail";
                case IMObjectId.FeeInvoice:
                    return "FeeInvoiceDetail";
                case IMObjectId.UnFeeInvoice:
                    return "UnFeeInvoiceDetail";
                case IMObjectId.UnInvoice:
                    return "UnInvoiceDetail";
                case IMObjectId.Credit:
                    return "CreditDetail";
                case IMObjectId.RdRecord:
                    return "RdRecordDetail";
                case IMObjectId.Arrival:
                    return "ArrivalDetail";
                // UnArrival and Reject share the arrival detail table with Arrival.
                case IMObjectId.UnArrival:
                    return "ArrivalDetail";
                case IMObjectId.Reject:
                    return "ArrivalDetail";
                default:
                    throw new ApplicationException("没有为该单据定义表替表名！");
            }
        }
	}
    
}

/*
 * Reads a voucher type's numbering rule and produces voucher numbers from it through the
 * UFBillComponent COM component, and maps voucher type codes to header table names. Each COM
 * method creates a new component, initialises it with the account database and voucher type, makes
 * one call and releases it with Marshal.ReleaseComObject. No COM state is kept between calls.
 */
using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
	/// <summary>
	/// 单据处理类
	/// </summary>
	public class BillComponent
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public BillComponent()
		{}
		/// <summary>
		/// 获取单据的编码规则
		/// </summary>
		/// <param name="strDBName">帐套库</param>
		/// <param name="strVoucherCode">单据类型号</param>
		/// <returns>编码规则</returns>
		public string GetBillNumberRule(string strDBName, string strVoucherCode)
		{
			UFBillComponent._clsBillComponent thisObject = new UFBillComponent.clsBillComponentClass();
			// InitBill takes the voucher code by ref, so only this local copy can be changed by
			// the component; the caller's string is unaffected.
			thisObject.InitBill(strDBName, ref strVoucherCode);
			string strBillNumberRule = thisObject.GetBillFormat();
			Marshal.ReleaseComObject(thisObject);
			return strBillNumberRule;
		}

		/// <summary>
		/// 根据编码规则获取单据号，不一定为实际号
		/// </summary>
		/// <param name="strDBName">帐套库</param>
		/// <param name="strVoucherCode">单据类型号</param>
		/// <param name="strBillNumberRule">编码规则</param>
		/// <param name="blnGetTrueNumber">单据号是否为实际号</param>
		/// <returns>单据号</returns>
		public string GetBillNumber(string strDBName, string strVoucherCode, string strBillNumberRule, Boolean blnGetTrueNumber)
		{

			UFBillComponent._clsBillComponent thisObject = new UFBillComponent.clsBillComponentClass();
			thisObject.InitBill(strDBName, ref strVoucherCode);
			// The rule and the flag are handed to GetNumber as given; the component has to be
			// initialised by InitBill for the voucher type first, which is why a fresh instance is
			// set up here too.
			string strBillNumber = thisObject.GetNumber(strBillNumberRule, blnGetTrueNumber);
			Marshal.ReleaseComObject(thisObject);
			return strBillNumber;
		}
        /// <summary>
		/// 获取单据表头的表名
		/// </summary>
		/// <param name="strVoucherCode">单据类型号</param>
		/// <returns>表名</returns>
		public string GetMainTableName(string strVoucherCode)
		{
            // Matching is exact and case-sensitive: "EX23" gives "OrderHeader", while "ex23", any
            // unlisted code or null all fall through to the empty string.
            switch (strVoucherCode)
            {
                case ("EX23") : return "OrderHeader"; break;
                case ("EX20"): return "PriceArchiveHeader"; break;
                case ("EX22"): return "QuotationHeader"; break;
                case ("EX24"): return "ConsignmentHeader"; break;
                case ("EX25"): return "UnconsignmentHeader"; break;
                case ("EX30"): return "StockupHeader"; break;
                case ("EX31"): return "PackingHeader"; break;
                case ("EX29"): return "FareHeader"; break;
                case ("EX26"): return "InvoiceHeader"; break;
                case ("EX27"): return "UnInvoiceHeader"; break;
                case ("EX28"): return "CreditHeader"; break;

            }
            return "";
            
		}
	}
}

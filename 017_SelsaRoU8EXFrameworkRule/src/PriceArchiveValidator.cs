/*
 * Decides whether two price archive detail items overlap. They overlap only when they match on
 * customer scope and on inventory scope, and their validity dates and quantity ranges intersect.
 * IsPriceDefineAcrossed runs these four tests in that order and stops at the first failure. The
 * Convert helpers turn missing bounds into open ends, so an unset limit matches everything on its
 * side.
 */
using System;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Rule
{
    public class PriceArchiveValidator
    {
        /// <summary>
        /// The private constructor blocks instances, so callers use only the static members.
        /// </summary>
        private PriceArchiveValidator()
        {

        }

        public static bool IsPriceDefineAcrossed(PriceArchiveDetailItem current , PriceArchiveDetailItem existed)
        {
            if( IsCustomerDefineAcrossed(current , existed))
                if (IsInventoryDefineAcrossed(current, existed))
                    if (IsValidDateDefineAcrossed(current, existed))
                        if (IsQuantityDefineAcrossed(current, existed))
                            return true;

            return false;
        }

        private static bool IsQuantityDefineAcrossed(PriceArchiveDetailItem current, PriceArchiveDetailItem existed)
        {
            // Ranges that only touch count as separate. Current 0–100 against existed 100–200
            // gives 100 <= 100, so the result is false. Current 50–150 against 100–200 passes both
            // tests and overlaps.
            if (IsCurrentUpperQtyLessThanExistedLowerQty(current, existed) ||
                IsCurrentLowerQtyMoreThanExistedUpperQtyDate(current, existed))
                return false;

            return true;
        }

        private static bool IsCurrentUpperQtyLessThanExistedLowerQty(PriceArchiveDetailItem current, PriceArchiveDetailItem existed)
        {
            return decimal.Compare(ConvertUpperQty(current.fupperqty),ConvertLowerQty(existed.flowerqty) ) <=0 ;
        }

        private static bool IsCurrentLowerQtyMoreThanExistedUpperQtyDate(PriceArchiveDetailItem current, PriceArchiveDetailItem existed)
        {
            return decimal.Compare (ConvertLowerQty(current.flowerqty) , ConvertUpperQty(existed.fupperqty)) >=0 ;
        }

        /// <summary>
        /// Scope is compared down the chain ccuscode, ccccode, cdccode. A level is compared only
        /// when every higher level is the UFNull.StringEmptyValue sentinel in both items. So an
        /// item with a ccuscode never matches one without, and two items with no scope at all
        /// always match.
        /// </summary>
        private static bool IsCustomerDefineAcrossed(PriceArchiveDetailItem current, PriceArchiveDetailItem existed)
        {
            if (current.ccuscode != UFNull.StringEmptyValue &&
                existed.ccuscode != UFNull.StringEmptyValue && 
                current.ccuscode ==  existed.ccuscode)
                return true;

            if (current.ccuscode == UFNull.StringEmptyValue &&
                existed.ccuscode == UFNull.StringEmptyValue &&
                current.ccccode != UFNull.StringEmptyValue &&
                existed.ccccode != UFNull.StringEmptyValue &&
                current.ccccode == existed.ccccode)
                return true;
            
            if (current.ccuscode == UFNull.StringEmptyValue &&
                existed.ccuscode == UFNull.StringEmptyValue &&
                current.ccccode == UFNull.StringEmptyValue && 
                existed.ccccode == UFNull.StringEmptyValue && 
                current.cdccode != UFNull.StringEmptyValue &&
                existed.cdccode != UFNull.StringEmptyValue &&
                current.cdccode == existed.cdccode)
                return true;

            if (current.ccuscode == UFNull.StringEmptyValue &&
                existed.ccuscode == UFNull.StringEmptyValue &&
                current.ccccode == UFNull.StringEmptyValue &&
                existed.ccccode == UFNull.StringEmptyValue &&
                current.cdccode == UFNull.StringEmptyValue &&
                existed.cdccode == UFNull.StringEmptyValue)
                return true;

            return false;
        }

        /// <summary>
        /// Uses the same touching rule as quantities: a current invalid date equal to the existed
        /// valid date counts as no overlap.
        /// </summary>
        private static bool IsValidDateDefineAcrossed(PriceArchiveDetailItem current, PriceArchiveDetailItem existed)
        {
            //如果当前失效日小于现有生效日或者当前生效日大于现有失效日

            if (IsCurrentInvalidDateEarlyThanExistedValidatedate(current, existed) ||
                IsCurrentValidateDateLaterThanExistedInvalidateDate(current, existed))
                return false;

            return true;
        }

        private static bool IsInventoryDefineAcrossed(PriceArchiveDetailItem current, PriceArchiveDetailItem existed)
        {
            // The same cinvcode also needs all ten free items to agree. Only when both cinvcode
            // values are empty does cinvccode decide. Two items with neither code set return
            // false, unlike the customer test.
            if (current.cinvcode != UFNull.StringEmptyValue &&
                existed.cinvcode != UFNull.StringEmptyValue &&
                current.cinvcode == existed.cinvcode &&
                HaveSameFreeItem(current, existed))
                return true;

            if (current.cinvcode == UFNull.StringEmptyValue &&
                existed.cinvcode == UFNull.StringEmptyValue &&
                current.cinvccode != UFNull.StringEmptyValue &&
                existed.cinvccode != UFNull.StringEmptyValue &&
                current.cinvccode == existed.cinvccode)
                return true;

            return false;
        }

        private static bool HaveSameFreeItem(PriceArchiveDetailItem current, PriceArchiveDetailItem existed)
        {
            string columnname = "cfree";
            int count = 10;

            for (int i = 1; i <= count; i++)
            {
                string columnnamevariable = columnname + i.ToString();

                // Values are compared as trimmed text, so "A " and "A" match.
                if (current[columnnamevariable].ToString().Trim() != existed[columnnamevariable].ToString().Trim())
                {
                    return false;
                }
            }
            return true;
        }

        private static bool IsCurrentInvalidDateEarlyThanExistedValidatedate(PriceArchiveDetailItem current, PriceArchiveDetailItem existed)
        {
            return DateTime.Compare(ConvertInValidDate(current.dinvaliddate),ConvertValidDate(existed.dvaliddate) )<=0 ;
        }

        private static bool IsCurrentValidateDateLaterThanExistedInvalidateDate(PriceArchiveDetailItem current, PriceArchiveDetailItem existed)
        {
            return DateTime.Compare (ConvertValidDate(current.dvaliddate) , ConvertInValidDate(existed.dinvaliddate))>=0 ;
        }

        #region 数据转换
        /// <summary>
        /// A null or sentinel upper bound becomes decimal.MaxValue and a lower bound becomes 0, so
        /// a missing limit never ends a range.
        /// </summary>
        public static decimal ConvertUpperQty(object upper)
        {
            if (upper == DBNull.Value || Convert.ToDecimal(upper) == UFNull.DecimalValue)
                return decimal.MaxValue;

            return Convert.ToDecimal(upper);
        }

        public static decimal ConvertLowerQty(object lower)
        {
            if (lower == DBNull.Value || Convert.ToDecimal(lower) == UFNull.DecimalValue)
                return 0;

            return Convert.ToDecimal(lower);
        }

        /// <summary>
        /// A missing start becomes DateTime.MinValue and a missing end DateTime.MaxValue, so an
        /// item with no dates spans every other date range.
        /// </summary>
        public static DateTime ConvertValidDate(object val)
        {
            if (val == DBNull.Value || Convert.ToDateTime(val) == UFNull.DateValue)
                return DateTime.MinValue;

            return Convert.ToDateTime(val);
        }

        public static DateTime ConvertInValidDate(object val)
        {
            if (val == DBNull.Value || Convert.ToDateTime(val) == UFNull.DateValue )
                return DateTime.MaxValue;

            return Convert.ToDateTime(val);
        }

        #endregion
    }
}

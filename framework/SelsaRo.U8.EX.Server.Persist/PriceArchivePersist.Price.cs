using System;
using System.Data;

namespace SelsaRo.U8.EX.Server.Persist
{
    public partial class PriceArchivePersist
    {
        /// <summary>
        /// The price archive line that prices an inventory on a date for a quantity in a currency and
        /// incoterm (fnormprice, flowprice), for the customer (customerCode), the customer's class
        /// (classCode) or its district (districtCode), whichever is given; a line for none of them is
        /// the inventory's own price. The latest archive wins; null when none prices it.
        /// </summary>
        public DataRow FindPrice(string inventoryCode, DateTime date, decimal quantity, string exchName, string incoterm, string customerCode, string classCode, string districtCode)
        {
            DataTable rows = Query("select top 1 d.fnormprice, d.flowprice from ex_pricearchive h inner join ex_pricearchivedetail d on d.id = h.id"
                + " where d.cinvcode = @p0 and isnull(h.cexch_name, '') = @p1 and isnull(h.cincotermcode, '') = @p2"
                + " and (d.dvaliddate is null or d.dvaliddate <= @p3) and (d.dinvaliddate is null or d.dinvaliddate >= @p3)"
                + " and isnull(d.flowerqty, 0) <= @p4 and (isnull(d.fupperqty, 0) = 0 or d.fupperqty > @p4)"
                + " and isnull(d.ccuscode, '') = @p5 and isnull(d.ccccode, '') = @p6 and isnull(d.cdccode, '') = @p7"
                + " order by h.dtime desc, d.autoid desc",
                inventoryCode, exchName ?? string.Empty, incoterm ?? string.Empty, date, quantity,
                customerCode ?? string.Empty, classCode ?? string.Empty, districtCode ?? string.Empty);
            return rows.Rows.Count == 0 ? null : rows.Rows[0];
        }

        /// <summary>The customer's class and district codes (cccode, cdccode); empty when there is no such customer.</summary>
        public string[] GetCustomerClassAndDistrict(string customerCode)
        {
            DataTable rows = Query("select isnull(cCCCode, '') as ccccode, isnull(cDCCode, '') as cdccode from Customer where cCusCode = @p0", customerCode ?? string.Empty);
            return rows.Rows.Count == 0 ? new string[] { string.Empty, string.Empty } : new string[] { rows.Rows[0]["ccccode"].ToString(), rows.Rows[0]["cdccode"].ToString() };
        }
    }
}

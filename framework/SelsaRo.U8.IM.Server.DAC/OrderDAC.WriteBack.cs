using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.DataModle;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>Import order lines against their sources (export order, sales order, MRP) and vendor prices.</summary>
    public partial class OrderDAC
    {
        /// <summary>An audited order may be unaudited while no arrival or L/C refers to it.</summary>
        public bool CanUnAudit(DataSet ds)
        {
            int id = HeaderId(ds);
            return Convert.ToInt32(Scalar("select count(*) from pu_arrivalvouchs where iorderid = @p0", id)) == 0
                && Convert.ToInt32(Scalar("select count(*) from im_creditdetail where iorderid = @p0", id)) == 0;
        }

        public int WriteBackWhenAdd(Order.OrderDetailsRow row)
        {
            return WriteBack(row.objectid_source, row.autoid_source, row.fquantity);
        }

        public int WriteBackWhenUpdate(Order.OrderDetailsRow row)
        {
            decimal old = row.HasVersion(DataRowVersion.Original) && row["fquantity", DataRowVersion.Original] != DBNull.Value
                ? Convert.ToDecimal(row["fquantity", DataRowVersion.Original]) : 0m;
            return WriteBack(row.objectid_source, row.autoid_source, row.fquantity - old);
        }

        public int WriteBackWhenDelete(DataRowView row)
        {
            DataRow r = row.Row;
            return WriteBack(Convert.ToString(r["objectid_source", DataRowVersion.Original]), Convert.ToInt32(r["autoid_source", DataRowVersion.Original]),
                -Convert.ToDecimal(r["fquantity", DataRowVersion.Original]));
        }

        /// <summary>Adds the quantity to the ordered quantity of the source line; a source line that is gone is a failure of material control.</summary>
        private int WriteBack(string sourceObjectId, int sourceAutoId, decimal quantity)
        {
            string table;
            switch (sourceObjectId.ToLower())
            {
                case "mrp": table = "mps_netdemand"; break;
                case "17": table = "so_sodetails"; break;
                default: table = "ex_orderdetail"; break;
            }
            int n = Execute("update " + table + " set fimquantity = isnull(fimquantity, 0) + @p1 where autoid = @p0", sourceAutoId, quantity);
            return n > 0 ? (int)WriteFlag.WriteSuccessful : (int)WriteFlag.WriteFailAsMaterialControl;
        }

        /// <summary>
        /// The vendor's price of the inventory in the currency on the voucher date, from the vendor
        /// price archive: the entry in force with the largest starting quantity the order quantity
        /// reaches; 0 when there is none.
        /// </summary>
        public decimal QueryVendorInventoryPrice(Hashtable param)
        {
            object price = Scalar("select top 1 iunitprice from ven_inv_price where cvencode = @p0 and cinvcode = @p1 and cexch_name = @p2 and denabledate <= @p3 " +
                "and isnull(fminquantity, 0) <= @p4 order by isnull(fminquantity, 0) desc, denabledate desc",
                param["cvencode"], param["cinvcode"], param["cexch_name"], param["ddate"], param["fquantity"]);
            return price == null || price == DBNull.Value ? 0m : Convert.ToDecimal(price);
        }
    }
}

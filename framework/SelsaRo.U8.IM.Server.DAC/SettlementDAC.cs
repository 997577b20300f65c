using System;
using System.Data;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>
    /// Import settlement: the receipts (IM in), invoices and fees still open for settlement, their
    /// matching, the settlement sheets and their write-back to receipts and invoices.
    /// </summary>
    public class SettlementDAC : DACBase, ISettlementDAC
    {
        public SettlementDAC(LoginService login) : base(login)
        {
        }

        public DataSet GetColData(string filter, string order, string viewName, bool select)
        {
            string sql = "select " + (select ? "cast(0 as bit) as bselect, " : "") + "* from " + viewName + " where " + Where(filter);
            if (order != null && order.Trim().Length > 0)
            {
                sql += " order by " + order;
            }
            return Query(viewName, sql);
        }

        /// <summary>The import receipt lines not yet fully settled.</summary>
        public DataSet GetIMInData(string filter)
        {
            return Query("ImIn", "select * from v_im_settlein where isnull(fsettlequantity, 0) < iquantity and (" + Where(filter) + ")");
        }

        /// <summary>All import receipt lines, settled or not.</summary>
        public DataSet GetAllIMInData(string filter)
        {
            return Query("ImIn", "select * from v_im_settlein where " + Where(filter));
        }

        /// <summary>The receipt, invoice and fee lines chosen for a settlement (comma-separated autoids).</summary>
        public DataSet GetIMSettleMatchAll(string imInAutoIds, string imBillAutoIds, string imFeeAutoIds)
        {
            DataSet ds = new DataSet();
            Fill(ds, "ImIn", "select * from v_im_settlein where autoid in (" + IdList(imInAutoIds) + ")");
            Fill(ds, "ImBill", "select * from v_im_settlebill where autoid in (" + IdList(imBillAutoIds) + ")");
            Fill(ds, "ImFee", "select * from v_im_settlefee where autoid in (" + IdList(imFeeAutoIds) + ")");
            return ds;
        }

        /// <summary>The receipt lines and the expense (isInvoice "0") or impost lines of a matching.</summary>
        public DataSet GetIMSettleMatch(string imInAutoIds, string imFeeAutoIds, string isInvoice)
        {
            DataSet ds = new DataSet();
            Fill(ds, "ImIn", "select * from v_im_settlein where autoid in (" + IdList(imInAutoIds) + ")");
            Fill(ds, "ImFee", "select * from v_im_settlefee where autoid in (" + IdList(imFeeAutoIds) + ") and bimpost = @p0", isInvoice == "1" ? 1 : 0);
            return ds;
        }

        public decimal GetAvailableToSettle(int autoID)
        {
            object value = Scalar("select iquantity - isnull(fsettlequantity, 0) from v_im_settlein where autoid = @p0", autoID);
            return value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value);
        }

        /// <summary>Whether the settlement sheet has been posted to inventory accounting.</summary>
        public bool IsSettleAccounted(int psvid)
        {
            return Convert.ToInt32(Scalar("select count(*) from im_calc where psvid = @p0 and isnull(caccounter, '') <> ''", psvid)) > 0;
        }

        /// <summary>The settlement lines of a receipt line and an invoice line, to undo them.</summary>
        public DataSet BackToSettle(string rdAutoid, string invoiceAutoid)
        {
            return Query("CalcDetails", "select * from im_calcs where irdsid = @p0 and ibsid = @p1", int.Parse(rdAutoid), int.Parse(invoiceAutoid));
        }

        /// <summary>Settles an invoice against the receipts of its order lines; returns the settlement sheet code, or "" when nothing was settled.</summary>
        public string InvoiceAutoSettle(int invoiceID, string userName, DateTime operDate)
        {
            object code = Scalar("exec im_invoiceautosettle @p0, @p1, @p2", invoiceID, userName, operDate);
            return code == null || code == DBNull.Value ? "" : code.ToString();
        }

        /// <summary>Marks a settled receipt line (kind 1) or invoice line (kind 2) as changed by settlement.</summary>
        public void UpdateSettleUfts(int kind, int autoid, string ufts)
        {
            string table = kind == 1 ? "rdrecords" : "im_invoicedetail";
            int n = Execute("update " + table + " set fsettlequantity = fsettlequantity where autoid = @p0 and ufts = convert(timestamp, convert(money, @p1))", autoid, ufts);
            if (n == 0)
            {
                throw new ApplicationException("SelsaRo.U8.IM.Common.Settle.WriteBackFail");
            }
        }

        /// <summary>Adds the quantities and money of a manual settlement sheet to its receipt and invoice lines.</summary>
        public void WriteBackManualSettle(int psvid, string settleType)
        {
            Execute("update r set r.fsettlequantity = isnull(r.fsettlequantity, 0) + c.isvquantity, r.fsettlecost = isnull(r.fsettlecost, 0) + c.isvcost from rdrecords r join im_calcs c on c.irdsid = r.autoid where c.psvid = @p0", psvid);
            Execute("update b set b.fsettlequantity = isnull(b.fsettlequantity, 0) + c.isvquantity, b.fsettlemoney = isnull(b.fsettlemoney, 0) + c.isvprice from im_invoicedetail b join im_calcs c on c.ibsid = b.autoid where c.psvid = @p0 and @p1 <> '3'", psvid, settleType);
        }

        /// <summary>Saves the lines of an expense or impost settlement (no write-back to invoices).</summary>
        public void PersistEX(DataTable details)
        {
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter("select * from im_calcs where 1=0", conn))
            using (System.Data.SqlClient.SqlCommandBuilder builder = new System.Data.SqlClient.SqlCommandBuilder(adapter))
            {
                DataTable changes = details.GetChanges();
                if (changes != null)
                {
                    adapter.Update(changes);
                }
            }
        }

        /// <summary>
        /// Marks an invoice line (kind 1, with its losses) or a fee line (kind 2) settled on calcDate. A ufts is given with the
        /// first line of each invoice: the invoice must still have it, else the write-back fails.
        /// </summary>
        public void SettleWriteBackInvoice(int autoid, string calcDate, decimal lostQuan, decimal inLostQuan, decimal inLostMoney, string lostType, decimal lostTax, int kind, string ufts)
        {
            CheckUfts("select count(*) from im_invoice h join im_invoicedetail d on d.id = h.id where d.autoid = @p0 and h.ufts = convert(timestamp, convert(money, @p1))", autoid, ufts);
            Execute("update im_invoicedetail set dcalcdate = @p1" + (kind == 1 ? ", ilostquan = @p2, inlostquan = @p3, inlostmoney = @p4, cnlosttype = @p5, mnlosttax = @p6" : "") + " where autoid = @p0",
                autoid, calcDate, lostQuan, inLostQuan, inLostMoney, lostType, lostTax);
        }

        /// <summary>Writes the settled price-tax total and the settlement date to a receipt line (the receipt's ufts as above).</summary>
        public void SettleWriteBackRKD(int autoid, decimal quantity, decimal priceTaxTotal, string cinvcode, string ufts, string calcDate)
        {
            CheckUfts("select count(*) from rdrecord h join rdrecords d on d.id = h.id where d.autoid = @p0 and h.ufts = convert(timestamp, convert(money, @p1))", autoid, ufts);
            Execute("update rdrecords set fsettletaxmoney = isnull(fsettletaxmoney, 0) + @p1, dsettledate = @p3 where autoid = @p0 and cinvcode = @p2",
                autoid, priceTaxTotal, cinvcode, calcDate);
        }

        /// <summary>Marks a fee line settled against receipts (an expense settlement) on calcDate.</summary>
        public void EXSettleWriteBK(int autoid, string calcDate, string ufts)
        {
            SettleWriteBackInvoice(autoid, calcDate, 0m, 0m, 0m, string.Empty, 0m, 2, ufts);
        }

        /// <summary>The codes (ccode) of the invoices and fee invoices of the first table (ID, ufts) that changed since they were read.</summary>
        public DataSet GetProofState(DataSet ds)
        {
            DataSet result = new DataSet();
            result.Tables.Add("ProofState").Columns.Add("ccode", typeof(string));
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Fill(result, "ProofState", "select ccode from im_invoice where id = @p0 and ufts <> convert(timestamp, convert(money, @p1))", row["ID"], row["ufts"]);
            }
            return result;
        }

        private void CheckUfts(string sql, int autoid, string ufts)
        {
            if (ufts != null && ufts.Length > 0 && Convert.ToInt32(Scalar(sql, autoid, ufts)) == 0)
            {
                throw new ApplicationException("SelsaRo.U8.IM.Common.Settle.WriteBackFail");
            }
        }
    }
}

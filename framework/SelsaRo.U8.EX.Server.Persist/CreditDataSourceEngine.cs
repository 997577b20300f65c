/*
 * Answers the credit checks for one voucher. Voucher reads its header from the type's main table
 * joined to the customer. GetCreditInfo then sums, for each business kind the caller switches on,
 * the money of the customer's vouchers not yet closed. GetCreditDateInfo looks up the customer's
 * earliest overdue voucher among the chosen sources. Both return null when the id finds no header.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>
    /// The credit of a voucher's customer: the customer's credit limit against what its unfinished
    /// business already takes (the kinds the options count), and its vouchers past their gathering date.
    /// </summary>
    public class CreditDataSourceEngine : PersistBase
    {
        public CreditDataSourceEngine(LoginService login)
            : base(login)
        {
        }

        /// <summary>The customer (code, short name), voucher code and amount of a voucher.</summary>
        private DataRow Voucher(string id, string objectId)
        {
            // The main table is the first of the type's tables, and int.Parse throws on an id that
            // isn't a whole number. The left join keeps a voucher whose customer row is missing,
            // with a credit line of 0 and no short name.
            DataTable table = Query("select m.ccuscode, c.cCusAbbName, m.ccode, isnull(m.fsummoney, 0) as fsummoney, isnull(c.iCusCreLine, 0) as fcredit from "
                + VoucherPersistService.Tables(objectId)[0] + " m left join Customer c on c.cCusCode = m.ccuscode where m.id = @p0", int.Parse(id));
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        /// <summary>The sum of a kind of business of the customer not yet finished (not closed).</summary>
        private decimal Unfinished(string table, string ccuscode)
        {
            // Only rows whose ccloser is null or empty are counted; with no such row the sum is
            // NULL, which comes back as 0.
            object sum = Scalar("select sum(isnull(fsummoney, 0)) from " + table + " where ccuscode = @p0 and isnull(ccloser, '') = ''", ccuscode);
            return sum == null || sum == DBNull.Value ? 0 : Convert.ToDecimal(sum);
        }

        public CreditArgs GetCreditInfo(string id, string objectId, bool order, bool consignment, bool invoice, bool saOrder, bool saConsign,
            bool saInvoice, bool saFare, bool contract, bool ar)
        {
            DataRow voucher = Voucher(id, objectId);
            if (voucher == null)
            {
                return null;
            }
            // A null customer code becomes an empty string here.
            string customer = Convert.ToString(voucher["ccuscode"]);
            CreditArgs args = new CreditArgs();
            args.VoucherCode = Convert.ToString(voucher["ccode"]);
            args.CusAbbName = Convert.ToString(voucher["cCusAbbName"]);
            args.fCustomerCredit = Convert.ToDecimal(voucher["fcredit"]);
            args.fCurrentVoucherCredit = Convert.ToDecimal(voucher["fsummoney"]);
            // Each kind switched off gives 0 without a query. Example: order on, with two open
            // ex_order rows of 30000 and 20000, gives fEXOrderCredit 50000.
            args.fEXOrderCredit = order ? Unfinished("ex_order", customer) : 0;
            args.fEXConsignmentCredit = consignment ? Unfinished("ex_consignment", customer) : 0;
            args.fEXInvoiceCredit = invoice ? Unfinished("ex_invoice", customer) : 0;
            args.fSAOrderCredit = saOrder ? Unfinished("v_ex_credit_saorder", customer) : 0;
            args.fSAConsignmentCredit = saConsign ? Unfinished("v_ex_credit_saconsignment", customer) : 0;
            args.fSAInvoiceCredit = saInvoice ? Unfinished("v_ex_credit_sainvoice", customer) : 0;
            args.fSAFareCredit = saFare ? Unfinished("v_ex_credit_safare", customer) : 0;
            args.fCMCredit = contract ? Unfinished("v_ex_credit_contract", customer) : 0;
            args.fARCredit = ar ? Unfinished("v_ex_credit_ar", customer) : 0;
            return args;
        }

        /// <summary>The customer's earliest voucher past its gathering date on the date (of the kinds the options count); null when none is.</summary>
        public CreditDateArgs GetCreditDateInfo(DateTime date, string id, string objectId, bool sa, bool saFare, bool ex, bool contract, bool ar)
        {
            DataRow voucher = Voucher(id, objectId);
            // With every source switched off no voucher could qualify, so the query is skipped.
            if (voucher == null || !(sa || saFare || ex || contract || ar))
            {
                return null;
            }
            // Each bool switches on one csource in the filter. The query keeps only vouchers with
            // a gathering date strictly before date, and top 1 with order by dgatheringdate picks
            // the earliest of them.
            DataTable overdue = Query("select top 1 cvouchtype, ccode, ddate, dgatheringdate from v_ex_credit_unpaid where ccuscode = @p0 and dgatheringdate < @p1"
                + " and ((@p2 = 1 and csource = 'SA') or (@p3 = 1 and csource = 'SAFARE') or (@p4 = 1 and csource = 'EX') or (@p5 = 1 and csource = 'CM') or (@p6 = 1 and csource = 'AR'))"
                + " order by dgatheringdate", voucher["ccuscode"], date, sa, saFare, ex, contract, ar);
            if (overdue.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = overdue.Rows[0];
            DateTime gathering = Convert.ToDateTime(row["dgatheringdate"]);
            // The last argument counts whole days past the gathering date: a gathering date ten
            // days and some hours before date gives 10.
            CreditDateArgs args = new CreditDateArgs(Convert.ToString(row["cvouchtype"]), Convert.ToString(row["ccode"]), Convert.ToDateTime(row["ddate"]), gathering, (date - gathering).Days);
            args.VoucherCode = Convert.ToString(voucher["ccode"]);
            args.CusAbbName = Convert.ToString(voucher["cCusAbbName"]);
            return args;
        }
    }
}

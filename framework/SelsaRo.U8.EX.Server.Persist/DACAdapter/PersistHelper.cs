using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Server.Persist;

namespace SelsaRo.U8.EX.Server.DACAdapter
{
    /// <summary>
    /// Runs the EX business objects' named queries. A query takes its values from the hashtable, by
    /// parameter name (@invs, ...); a list of codes is one text parameter ("a,b"); @view names one of the
    /// EX cost views.
    /// </summary>
    public class PersistHelper : PersistBase
    {
        private static readonly Hashtable queries = new Hashtable();

        static PersistHelper()
        {
            // The unit cost of each inventory of a list, from one of the cost views.
            queries["SelsaRo.U8.EX.ReteriveCost.Inventory"] =
                "select cinvcode, fcost from {view} where charindex(',' + cinvcode + ',', ',' + @invs + ',') > 0";
            // The unit cost of the stock on hand of each inventory of a list, in the account's year.
            queries["SelsaRo.U8.EX.ReteriveCost.CostInHand"] =
                "select cInvCode as cinvcode, case when sum(iQuantity) = 0 then null else sum(iMoney) / sum(iQuantity) end as fcost"
                + " from v_ex_cost_costinhand where charindex(',' + cInvCode + ',', ',' + @invs + ',') > 0 and iYear = @iyear and cAccId = @acc and dDate <= @ddate group by cInvCode";
            // The unit cost of the purchase or import order lines made for order lines (autoids).
            queries["SelsaRo.U8.EX.ReteriveCost.PuOrImOrder"] =
                "select sodid, fcost from v_ex_cost_puorimorder where charindex(',' + convert(nvarchar(20), sodid) + ',', ',' + @autoids + ',') > 0";
            // Every expense item with its tax rate and subject code (read by the fare's payable voucher).
            queries["SelsaRo.U8.EX.ExpenseItem.QueryAll"] =
                "select cexpcode, cexpname, cexpccode, iexpprofititem, iexptaxrate, ccode from expenseitem";
            queries["SelsaRo.U8.EX.ExpenseItem.QueryDefault"] =
                "select cexpcode, cexpname, cexpccode, iexpprofititem from expenseitem where isnull(iexpprofititem, 0) in (1, 2, 3)";
            // 1 when the customer is sold to on credit terms.
            queries["SelsaRo.U8.EX.Customer.GetBCreditDate"] =
                "select convert(int, isnull(bCreditDate, 0)) from customer where cCusCode = @ccuscode";
            // The fare vouchers made from an invoice.
            queries["SelsaRo.U8.EX.Invoice.GetFareFromInvoice"] =
                "select id, ccode, iverifystate from ex_fare where csourcecode = @csourcecode and csourcetype = @csourcetype";
        }

        public PersistHelper(LoginService login)
            : base(login)
        {
        }

        public DataTable QueryDataTable(string name, Hashtable parameters)
        {
            DataTable table = new DataTable(name);
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(Command(conn, name, parameters)))
            {
                adapter.Fill(table);
            }
            return table;
        }

        public object QueryForScalar(string name, Hashtable parameters)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                return Command(conn, name, parameters).ExecuteScalar();
            }
        }

        private static SqlCommand Command(SqlConnection conn, string name, Hashtable parameters)
        {
            string sql = queries[name] as string;
            if (sql == null)
            {
                throw new ArgumentException("no EX query " + name, "name");
            }
            if (sql.Contains("{view}"))
            {
                string view = Convert.ToString(parameters["@view"]);
                if (!Regex.IsMatch(view, "^v_ex_cost_[a-z]+$"))
                {
                    throw new ArgumentException("not an EX cost view: " + view, "parameters");
                }
                sql = sql.Replace("{view}", view);
            }
            SqlCommand cmd = new SqlCommand(sql, conn);
            foreach (DictionaryEntry p in parameters)
            {
                string key = Convert.ToString(p.Key);
                if (key != "@view" && sql.Contains(key))
                {
                    cmd.Parameters.AddWithValue(key, p.Value ?? DBNull.Value);
                }
            }
            return cmd;
        }
    }
}

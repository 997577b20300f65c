/*
 * Reads, writes, deletes and versions the profit calculation of one voucher, kept in three tables
 * keyed by voucher id and type code (cvouchtype). GetProfitData loads all three into one Profit
 * dataset, and Persist writes its changes back in a single transaction through
 * VoucherPersist.UpdateTable. MoveToHistory copies the current rows into the _h tables before a
 * change; RecorverFromHistory later puts a kept version back.
 */
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The profit calculations of the vouchers (ex_profitmain with its ex_localprofit and ex_foreignprofit lines, by voucher type and id).</summary>
    public class ProfitPersist : PersistBase
    {
        public ProfitPersist(LoginService login)
            : base(login)
        {
        }

        public Profit GetProfitData(string objectId, int id)
        {
            Profit profit = new Profit();
            DataSet ds = (DataSet)profit.InnerDataSet;
            // @p0 is the id and @p1 the type code, although this method takes them as (objectId,
            // id).
            Fill(ds, "ProfitMain", "select * from ex_profitmain where id = @p0 and cvouchtype = @p1", id, objectId);
            Fill(ds, "LocalProfit", "select * from ex_localprofit where id = @p0 and cvouchtype = @p1", id, objectId);
            Fill(ds, "ForeignProfit", "select * from ex_foreignprofit where id = @p0 and cvouchtype = @p1", id, objectId);
            // Marks the loaded rows unchanged, so Persist writes only what is edited afterwards.
            ds.AcceptChanges();
            return profit;
        }

        public void Persist(Profit profit)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                // If any UpdateTable throws, Commit is never reached and disposing the connection
                // rolls all three tables back; AcceptChanges below then runs only after a commit.
                SqlTransaction trans = conn.BeginTransaction();
                VoucherPersist.UpdateTable(conn, trans, "ex_profitmain", profit.profitMain.InnerTable, "autoid");
                VoucherPersist.UpdateTable(conn, trans, "ex_localprofit", profit.localProfit.InnerTable, "autoid");
                VoucherPersist.UpdateTable(conn, trans, "ex_foreignprofit", profit.foreignProfit.InnerTable, "autoid");
                trans.Commit();
            }
            ((DataSet)profit.InnerDataSet).AcceptChanges();
        }

        public void Delete(int id, string objectId)
        {
            Execute("delete from ex_localprofit where id = @p0 and cvouchtype = @p1; delete from ex_foreignprofit where id = @p0 and cvouchtype = @p1; delete from ex_profitmain where id = @p0 and cvouchtype = @p1", id, objectId);
        }

        public void MoveToHistory(ref UFDataSet data)
        {
            DataTable main = data.Tables["ProfitMain"].InnerTable;
            // Without a main row there is no id or type to copy by, so nothing is kept.
            if (main.Rows.Count == 0)
            {
                return;
            }
            object id = main.Rows[0]["id"];
            object objectId = main.Rows[0]["cvouchtype"];
            foreach (string table in new string[] { "ex_profitmain", "ex_localprofit", "ex_foreignprofit" })
            {
                // The copy relies on each _h table matching its live table column for column.
                Execute("insert into " + table + "_h select * from " + table + " where id = @p0 and cvouchtype = @p1", id, objectId);
            }
        }

        public void RecorverFromHistory(int id, int iversion, string objectId)
        {
            foreach (string table in new string[] { "ex_profitmain", "ex_localprofit", "ex_foreignprofit" })
            {
                // For each table it deletes the voucher's current rows, restores the rows kept for
                // iversion, then removes that version from history. Example: id 7, iversion 2
                // swaps voucher 7's rows for version 2 and drops version 2 from _h.
                Execute("delete from " + table + " where id = @p0 and cvouchtype = @p2; insert into " + table + " select * from " + table + "_h where id = @p0 and iversion = @p1 and cvouchtype = @p2;"
                    + " delete from " + table + "_h where id = @p0 and iversion = @p1 and cvouchtype = @p2", id, iversion, objectId);
            }
        }
    }
}

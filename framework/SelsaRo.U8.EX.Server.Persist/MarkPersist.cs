/*
 * Reads, writes and versions the face and side marks of a voucher, keyed by voucher id and voucher
 * type (cvouchtype). Reads wrap each table in FaceMark or SideMark. Persist writes both tables'
 * pending changes in one transaction. MoveToHistory copies the current database rows to the _h
 * tables, and RecorverFromHistory puts a chosen version back. Each Query or Execute call opens its
 * own connection, so only Persist groups its writes.
 */
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The marks of the vouchers (face and side marks, ex_facemark and ex_sidemark, by voucher type and id; history in the _h tables).</summary>
    public class MarkPersist : PersistBase
    {
        public MarkPersist(LoginService login)
            : base(login)
        {
        }

        /// <summary>An empty mark table (the columns the marks have).</summary>
        public DataTable GetNullMarkData()
        {
            // The false condition returns no rows but keeps the column schema of ex_facemark.
            return Query("select * from ex_facemark where 1 = 0");
        }

        public FaceMark GetFaceMarkData(int id, string objectId)
        {
            // Rows are ordered by autoid, so marks come back in insertion order. The table name is
            // set because the FaceMark wrapper is identified by it.
            DataTable table = Query("select * from ex_facemark where id = @p0 and cvouchtype = @p1 order by autoid", id, objectId);
            table.TableName = "FaceMark";
            return new FaceMark(table);
        }

        public SideMark GetSideMarkData(int id, string objectId)
        {
            DataTable table = Query("select * from ex_sidemark where id = @p0 and cvouchtype = @p1 order by autoid", id, objectId);
            table.TableName = "SideMark";
            return new SideMark(table);
        }

        /// <summary>Writes the changes of both mark tables.</summary>
        public void Persist(FaceMark faceMark, SideMark sideMark)
        {
            // Both mark tables are written on one connection and transaction. If either
            // UpdateTable call throws, Commit is never reached and disposing the connection rolls
            // both back.
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                conn.Open();
                System.Data.SqlClient.SqlTransaction trans = conn.BeginTransaction();
                VoucherPersist.UpdateTable(conn, trans, "ex_facemark", faceMark.InnerTable, "autoid");
                VoucherPersist.UpdateTable(conn, trans, "ex_sidemark", sideMark.InnerTable, "autoid");
                trans.Commit();
            }
            // Row states are accepted only after the commit, so after a failure the pending
            // changes remain for a retry.
            faceMark.InnerTable.AcceptChanges();
            sideMark.InnerTable.AcceptChanges();
        }

        public void Delete(int id, string objectId)
        {
            // Both deletes run in one batch but without a transaction; @p0 and @p1 are reused by
            // each statement.
            Execute("delete from ex_facemark where id = @p0 and cvouchtype = @p1; delete from ex_sidemark where id = @p0 and cvouchtype = @p1", id, objectId);
        }

        /// <summary>Keeps the marks of a data set (FaceMark, SideMark tables) in the history tables.</summary>
        public void MoveToHistory(ref UFDataSet data)
        {
            foreach (string table in new string[] { "FaceMark", "SideMark" })
            {
                if (!data.Tables.Contains(table))
                {
                    continue;
                }
                foreach (DataRow row in data.Tables[table].InnerTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Copies the row as it is stored now, found by autoid, not the in-memory
                        // values. Deleted rows are skipped because their autoid cannot be read
                        // from a deleted DataRow.
                        Execute("insert into ex_" + table.ToLowerInvariant() + "_h select * from ex_" + table.ToLowerInvariant() + " where autoid = @p0", row["autoid"]);
                    }
                }
            }
        }

        public void RecorverFromHistory(int id, int iversion, string objectId)
        {
            foreach (string table in new string[] { "ex_facemark", "ex_sidemark" })
            {
                // Order matters: the current rows are deleted before the version is copied back,
                // so no duplicates remain. That version is then removed from history. Example: id
                // 7, iversion 2 restores version 2 of voucher 7 for that type.
                Execute("delete from " + table + " where id = @p0 and cvouchtype = @p2; insert into " + table + " select * from " + table + "_h where id = @p0 and iversion = @p1 and cvouchtype = @p2;"
                    + " delete from " + table + "_h where id = @p0 and iversion = @p1 and cvouchtype = @p2", id, iversion, objectId);
            }
        }
    }
}

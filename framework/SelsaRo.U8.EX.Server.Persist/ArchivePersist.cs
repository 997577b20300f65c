using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>
    /// The EX archives (incoterms, nations, ports, trade modes, marks): one table each (ex_archive_...),
    /// a record by its id column and code column, idefault = 1 for the default record; the marks archive
    /// also has its lines (ex_archive_markdetail, by the mark's id).
    /// </summary>
    public class ArchivePersist : PersistBase
    {
        private readonly string table;
        private readonly string idColumn;
        private readonly string codeColumn;

        public ArchivePersist(LoginService login, string table, string idColumn, string codeColumn)
            : base(login)
        {
            this.table = table;
            this.idColumn = idColumn;
            this.codeColumn = codeColumn;
        }

        private const string UftsText = "convert(nvarchar(30), convert(money, ufts), 2) as ufts";

        /// <summary>Fills the set's first table with the records the condition selects (values @p0...).</summary>
        public UFDataSet Fill(UFDataSet data, string condition, params object[] args)
        {
            DataSet ds = (DataSet)data.InnerDataSet;
            Fill(ds, ds.Tables[0].TableName, "select *, " + UftsText + " from " + table + (condition.Length > 0 ? " where " + condition : string.Empty) + " order by " + codeColumn, args);
            if (ds.Tables.Count > 1)
            {
                Fill(ds, ds.Tables[1].TableName, "select * from " + table + "detail where " + idColumn + " in (select " + idColumn + " from " + table
                    + (condition.Length > 0 ? " where " + condition : string.Empty) + ")", args);
            }
            ds.AcceptChanges();
            return data;
        }

        public UFDataSet GetByCode(UFDataSet data, string code)
        {
            return Fill(data, codeColumn + " = @p0", code);
        }

        public UFDataSet GetById(UFDataSet data, int id)
        {
            return Fill(data, idColumn + " = @p0", id);
        }

        public UFDataSet GetDefault(UFDataSet data)
        {
            return Fill(data, "isnull(idefault, 0) = 1");
        }

        public UFDataSet GetList(UFDataSet data, string filter)
        {
            return Fill(data, filter ?? string.Empty);
        }

        /// <summary>The id of the first, last, next or previous (to id) record the filter selects, in the order of their ids; -1 when there is none.</summary>
        public int GetIdAt(VoucherPosition position, int id, string filter)
        {
            string where = " where " + (string.IsNullOrEmpty(filter) || filter.Trim().Length == 0 ? "1 = 1" : "(" + filter + ")");
            string sql;
            switch (position)
            {
                case VoucherPosition.First:
                    sql = "select min(" + idColumn + ") from " + table + where;
                    break;
                case VoucherPosition.Last:
                    sql = "select max(" + idColumn + ") from " + table + where;
                    break;
                case VoucherPosition.Next:
                    sql = "select min(" + idColumn + ") from " + table + where + " and " + idColumn + " > @p0";
                    break;
                default:
                    sql = "select max(" + idColumn + ") from " + table + where + " and " + idColumn + " < @p0";
                    break;
            }
            object found = Scalar(sql, id);
            return found == null || found == DBNull.Value ? -1 : Convert.ToInt32(found);
        }

        /// <summary>The id of the record with the code; -1 when there is none.</summary>
        public int GetIdByCode(string code)
        {
            object id = Scalar("select " + idColumn + " from " + table + " where " + codeColumn + " = @p0", code);
            return id == null || id == DBNull.Value ? -1 : Convert.ToInt32(id);
        }

        /// <summary>Whether another record (not id) already has the value in the column.</summary>
        public bool Exists(string column, object value, int id)
        {
            return Convert.ToInt32(Scalar("select count(*) from " + table + " where " + column + " = @p0 and " + idColumn + " <> @p1", value, id)) > 0;
        }

        /// <summary>Writes the set's changes (the records, and the lines of an archive that has them).</summary>
        public void Save(UFDataSet data)
        {
            DataSet ds = (DataSet)data.InnerDataSet;
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction();
                VoucherPersist.UpdateTable(conn, trans, table, ds.Tables[0], idColumn);
                if (ds.Tables.Count > 1)
                {
                    foreach (DataRow row in ds.Tables[1].Rows)
                    {
                        if (row.RowState == DataRowState.Added && ds.Tables[0].Rows.Count > 0)
                        {
                            row[idColumn] = ds.Tables[0].Rows[0][idColumn];
                        }
                    }
                    VoucherPersist.UpdateTable(conn, trans, table + "detail", ds.Tables[1], "autoid");
                }
                trans.Commit();
            }
            ds.AcceptChanges();
        }

        public void Delete(int id)
        {
            Execute((table == "ex_archive_mark" ? "delete from ex_archive_markdetail where " + idColumn + " = @p0; " : string.Empty) + "delete from " + table + " where " + idColumn + " = @p0", id);
        }
    }
}

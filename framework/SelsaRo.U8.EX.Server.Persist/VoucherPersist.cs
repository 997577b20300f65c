using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>
    /// What the voucher persistence classes share. A voucher is a header row (MainTable, key id, a
    /// timestamp ufts read as text) and its lines (DetailTable, key autoid, id of the header). Batch
    /// audits and closes go through a work table of the vouchers (and lines) they cover: a
    /// CreateTemplateTable... call makes it, the voucher steps fill it, the Batch... call applies it
    /// and drops it.
    /// </summary>
    public abstract partial class VoucherPersist : PersistBase
    {
        protected VoucherPersist(LoginService login)
            : base(login)
        {
        }

        /// <summary>The header table (ex_quotation, ...).</summary>
        protected abstract string MainTable { get; }

        /// <summary>The line table (ex_quotationdetail, ...).</summary>
        protected abstract string DetailTable { get; }

        /// <summary>An empty voucher of the typed data model.</summary>
        protected abstract UFDataSet NewData();

        /// <summary>The ufts of a row as text: the timestamp as a number.</summary>
        protected const string UftsText = "convert(nvarchar(30), convert(money, ufts), 2)";

        #region read
        /// <summary>
        /// A voucher with its lines; -1 (a new voucher) and other ids below 0 give the empty voucher.
        /// </summary>
        public override UFDataSet GetData(int id)
        {
            UFDataSet data = NewData();
            if (id < 0)
            {
                return data;
            }
            DataSet ds = (DataSet)data.InnerDataSet;
            Fill(ds, ds.Tables[0].TableName, "select *, " + UftsText + " as ufts from " + MainTable + " where id = @p0", id);
            Fill(ds, ds.Tables[1].TableName, "select * from " + DetailTable + " where id = @p0 order by autoid", id);
            ds.AcceptChanges();
            return data;
        }

        /// <summary>
        /// The headers of the vouchers a condition (SQL, "" for all) selects, ordered by a header column;
        /// top limits their number (0: all).
        /// </summary>
        public UFDataSet GetList(string condition, string orderBy, int top)
        {
            UFDataSet data = NewData();
            DataSet ds = (DataSet)data.InnerDataSet;
            Fill(ds, ds.Tables[0].TableName, "select " + (top > 0 ? "top " + top + " " : string.Empty) + "*, " + UftsText + " as ufts from " + MainTable
                + (string.IsNullOrEmpty(condition) ? string.Empty : " where " + condition)
                + (System.Text.RegularExpressions.Regex.IsMatch(orderBy ?? string.Empty, "^[A-Za-z_]+$") ? " order by " + orderBy : string.Empty));
            ds.AcceptChanges();
            return data;
        }

        public UFDataSet GetHeaderDetailData(int id)
        {
            return GetData(id);
        }

        /// <summary>The voucher's current ufts; "" when it no longer exists.</summary>
        public string QueryUfts(int id, string objectId)
        {
            object ufts = Scalar("select " + UftsText + " from " + MainTable + " where id = @p0", id);
            return ufts == null || ufts == DBNull.Value ? string.Empty : ufts.ToString();
        }

        /// <summary>Whether the voucher is still as the caller read it (its ufts has not moved).</summary>
        public bool CheckVoucherUfts(int id, string ufts)
        {
            return QueryUfts(id, string.Empty) == ufts;
        }
        #endregion

        #region save and delete
        /// <summary>
        /// Writes the voucher's changes: the header first (a new header gets its id), then the lines
        /// (new lines take the header's id).
        /// </summary>
        public virtual void Persist(ref UFDataSet data)
        {
            DataSet ds = (DataSet)data.InnerDataSet;
            DataTable header = ds.Tables[0];
            DataTable detail = ds.Tables.Count > 1 ? ds.Tables[1] : null;
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction();
                UpdateTable(conn, trans, MainTable, header, "id");
                int id = header.Rows.Count > 0 && header.Rows[0].RowState != DataRowState.Deleted ? Convert.ToInt32(header.Rows[0]["id"]) : 0;
                if (detail != null)
                {
                    foreach (DataRow row in detail.Rows)
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            row["id"] = id;
                        }
                    }
                    UpdateTable(conn, trans, DetailTable, detail, "autoid");
                }
                trans.Commit();
            }
            ds.AcceptChanges();
        }

        /// <summary>
        /// Writes a table's changed rows to a database table: the columns they share, by the key
        /// (an identity column, which a new row gets back).
        /// </summary>
        public static void UpdateTable(SqlConnection conn, SqlTransaction trans, string dbTable, DataTable table, string key)
        {
            DataTable schema = new DataTable();
            using (SqlDataAdapter reader = new SqlDataAdapter(new SqlCommand("select * from " + dbTable + " where 1 = 0", conn, trans)))
            {
                reader.FillSchema(schema, SchemaType.Source);
            }
            ArrayList columns = new ArrayList();
            foreach (DataColumn column in table.Columns)
            {
                DataColumn target = schema.Columns[column.ColumnName];
                if (target != null && !target.ReadOnly && !target.AutoIncrement && column.ColumnName != key)
                {
                    columns.Add(column.ColumnName);
                }
            }
            foreach (DataRow row in table.Rows)
            {
                SqlCommand cmd = new SqlCommand(string.Empty, conn, trans);
                switch (row.RowState)
                {
                    case DataRowState.Added:
                        string names = string.Empty, values = string.Empty;
                        foreach (string c in columns)
                        {
                            names += (names.Length > 0 ? ", " : string.Empty) + c;
                            values += (values.Length > 0 ? ", " : string.Empty) + "@" + c;
                            cmd.Parameters.AddWithValue("@" + c, row[c]);
                        }
                        cmd.CommandText = "insert into " + dbTable + " (" + names + ") values (" + values + "); select convert(int, scope_identity())";
                        object identity = cmd.ExecuteScalar();
                        if (identity != null && identity != DBNull.Value)
                        {
                            row[key] = identity;
                        }
                        break;
                    case DataRowState.Modified:
                        string sets = string.Empty;
                        foreach (string c in columns)
                        {
                            sets += (sets.Length > 0 ? ", " : string.Empty) + c + " = @" + c;
                            cmd.Parameters.AddWithValue("@" + c, row[c]);
                        }
                        cmd.CommandText = "update " + dbTable + " set " + sets + " where " + key + " = @key__";
                        cmd.Parameters.AddWithValue("@key__", row[key, DataRowVersion.Original]);
                        cmd.ExecuteNonQuery();
                        break;
                    case DataRowState.Deleted:
                        cmd.CommandText = "delete from " + dbTable + " where " + key + " = @key__";
                        cmd.Parameters.AddWithValue("@key__", row[key, DataRowVersion.Original]);
                        cmd.ExecuteNonQuery();
                        break;
                }
            }
        }

        /// <summary>Deletes the voucher and its lines; fails when another user changed it since it was read.</summary>
        public virtual void Delete(int id, string ufts)
        {
            CheckUfts(id, ufts);
            Execute("delete from " + DetailTable + " where id = @p0; delete from " + MainTable + " where id = @p0", id);
        }

        public virtual void Delete(int id, int iversion, string ufts)
        {
            Delete(id, ufts);
        }

        protected void CheckUfts(int id, string ufts)
        {
            if (!string.IsNullOrEmpty(ufts) && !CheckVoucherUfts(id, ufts))
            {
                throw new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.Common.VoucherChangedInDB");
            }
        }

        /// <summary>The voucher type (EX22, ...).</summary>
        protected abstract string ObjectID { get; }

        /// <summary>Drops the error a draft of the voucher was saved with.</summary>
        public void DeleteDraftErr(int id)
        {
            new VoucherPersistService(Login).DeleteDraftErr(ObjectID, id);
        }
        #endregion

        #region audit
        /// <summary>Checks the voucher is as the caller read it and moves its ufts, so no one else changes it meanwhile.</summary>
        public void UpdateVoucherUfts(IBatchOperationArgs arg)
        {
            CheckUfts(arg.ID, arg.ufts);
            Execute("update " + MainTable + " set id = id where id = @p0", arg.ID);
            arg.ufts = QueryUfts(arg.ID, string.Empty);
        }

        public void UpdateVoucherUfts(int id, string code, ref string ufts)
        {
            CheckUfts(id, ufts);
            Execute("update " + MainTable + " set id = id where id = @p0", id);
            ufts = QueryUfts(id, string.Empty);
        }

        public virtual void Audit(AuditArgs arg)
        {
            SetVerifyState(arg, arg.VarifyState, arg.Verifier);
        }

        public virtual void UnAudit(AuditArgs arg)
        {
            SetVerifyState(arg, arg.VarifyState, null);
        }

        private void SetVerifyState(AuditArgs arg, int state, string verifier)
        {
            int count = Execute("update " + MainTable + " set iverifystate = @p0, cverifier = @p1, dverifydate = @p2 where id = @p3 and " + UftsText + " = @p4",
                state, (object)verifier ?? DBNull.Value, verifier == null ? (object)DBNull.Value : Date(arg.VerifierDate), arg.ID, arg.ufts);
            if (count == 0)
            {
                throw new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.Common.VoucherChangedInDB");
            }
        }

        private static object Date(string date)
        {
            DateTime value;
            return DateTime.TryParse(date, out value) ? (object)value : DateTime.Today;
        }

        /// <summary>A work table of the vouchers a batch audit covers; its name.</summary>
        public string CreateTemplateTable()
        {
            string name = "EX_TmpAudit_" + Guid.NewGuid().ToString("N");
            Execute("create table " + name + " (id int not null, ufts nvarchar(30), iverifystate int, ioldstate int, cverifier nvarchar(50), dverifydate datetime, bcanunaudit bit default 1)");
            return name;
        }

        /// <summary>Adds a voucher to a batch audit: its new state, verifier and date.</summary>
        public void Audit(string tablename, AuditArgs arg, int oldState)
        {
            Execute("insert into " + tablename + " (id, ufts, iverifystate, ioldstate, cverifier, dverifydate) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                arg.ID, arg.ufts, arg.VarifyState, oldState, arg.Verifier, Date(arg.VerifierDate));
        }

        public void UnAudit(string tablename, AuditArgs arg, int oldState)
        {
            Execute("insert into " + tablename + " (id, ufts, iverifystate, ioldstate, cverifier, dverifydate) values (@p0, @p1, @p2, @p3, null, null)",
                arg.ID, arg.ufts, arg.VarifyState, oldState);
        }

        public void InsertTemplateTable(int id, string tablename, int state, int oldState)
        {
            Execute("insert into " + tablename + " (id, ufts, iverifystate, ioldstate) select id, " + UftsText + ", @p1, @p2 from " + MainTable + " where id = @p0", id, state, oldState);
        }

        /// <summary>Marks the vouchers of a batch un-audit that their lines' later vouchers hold (executed lines) as not to be un-audited.</summary>
        public virtual void CanUnAudit(string tablename, bool bChange)
        {
            Execute("update t set bcanunaudit = 0 from " + tablename + " t where exists (select 1 from " + DetailTable + " d where d.id = t.id and isnull(d.bexecuted, 0) = 1)");
        }

        /// <summary>The ids (as text) of the vouchers of a batch un-audit that may be un-audited.</summary>
        public Hashtable QueryUnAudit(string tablename)
        {
            Hashtable ids = new Hashtable();
            foreach (DataRow row in Query("select id from " + tablename + " where isnull(bcanunaudit, 1) = 1").Rows)
            {
                ids[row["id"].ToString()] = row["id"];
            }
            return ids;
        }

        /// <summary>Applies a batch audit to the vouchers, then drops the work table.</summary>
        public void BatchAudit(string tablename, string userName)
        {
            Execute("update m set iverifystate = t.iverifystate, cverifier = isnull(t.cverifier, @p0), dverifydate = t.dverifydate from " + MainTable + " m inner join " + tablename + " t on t.id = m.id where " + UftsText.Replace("ufts", "m.ufts") + " = t.ufts; drop table " + tablename, userName);
        }

        public void BatchUnAudit(string tablename)
        {
            Execute("update m set iverifystate = t.iverifystate, cverifier = null, dverifydate = null from " + MainTable + " m inner join " + tablename + " t on t.id = m.id where isnull(t.bcanunaudit, 1) = 1; drop table " + tablename);
        }
        #endregion

        #region close
        /// <summary>A work table of the vouchers and lines a batch close or open covers; its name.</summary>
        public string CreateTemplateTableForClose()
        {
            string name = "EX_TmpClose_" + Guid.NewGuid().ToString("N");
            Execute("create table " + name + " (id int not null, autoid int null, bopen bit)");
            return name;
        }

        /// <summary>Checks the voucher is as the caller read it before it is closed or opened, and moves its ufts.</summary>
        public void LockUfts(IBatchOperationArgs arg, string tablename)
        {
            UpdateVoucherUfts(arg);
        }

        /// <summary>Adds a voucher's lines (autoids "1,2"; "" for all its lines) to a batch close or open.</summary>
        public void InsertCloseAutoidToTempTable(CloseArgs arg, string tablename, string autoids, bool open)
        {
            if (arg.IsWhole || string.IsNullOrEmpty(autoids))
            {
                Execute("insert into " + tablename + " (id, autoid, bopen) select id, autoid, @p1 from " + DetailTable + " where id = @p0", arg.ID, open);
                return;
            }
            foreach (string autoid in autoids.Split(','))
            {
                Execute("insert into " + tablename + " (id, autoid, bopen) values (@p0, @p1, @p2)", arg.ID, int.Parse(autoid), open);
            }
        }

        public void DeleteCloseTemplateData(string tablename, int id, string autoids)
        {
            Execute("delete from " + tablename + " where id = @p0", id);
        }

        /// <summary>Closes the lines of the work table (and, for whole vouchers, the headers), then drops it.</summary>
        public void BatchClose(string tablename, bool whole, string closer, DateTime closeDate)
        {
            Execute("update d set clinecloser = @p0, dlineclosedate = @p1 from " + DetailTable + " d inner join " + tablename + " t on t.autoid = d.autoid", closer, closeDate);
            if (whole)
            {
                Execute("update m set ccloser = @p0, dclosedate = @p1 from " + MainTable + " m where m.id in (select id from " + tablename + ")", closer, closeDate);
            }
            Execute("drop table " + tablename);
        }

        public void BatchOpen(string tablename, bool whole)
        {
            Execute("update d set clinecloser = null, dlineclosedate = null from " + DetailTable + " d inner join " + tablename + " t on t.autoid = d.autoid");
            Execute("update m set ccloser = null, dclosedate = null from " + MainTable + " m where m.id in (select id from " + tablename + ")");
            Execute("drop table " + tablename);
        }

        public void Close(CloseArgs arg)
        {
            string table = CreateTemplateTableForClose();
            LockUfts(arg, table);
            InsertCloseAutoidToTempTable(arg, table, arg.IsWhole ? string.Empty : arg.AutoIDs.ToString(), false);
            BatchClose(table, arg.IsWhole, arg.UserName, DateTime.Today);
        }

        public void Open(CloseArgs arg)
        {
            string table = CreateTemplateTableForClose();
            LockUfts(arg, table);
            InsertCloseAutoidToTempTable(arg, table, arg.IsWhole ? string.Empty : arg.AutoIDs.ToString(), true);
            BatchOpen(table, arg.IsWhole);
        }

        /// <summary>The lines ("1,2") of the voucher an operation acts on: open lines to close, closed lines to open.</summary>
        public string GetAllAutoID(int id, string objectId, UFBizOperationTypeEnum operation)
        {
            string condition = operation == UFBizOperationTypeEnum.Open ? "isnull(clinecloser, '') <> ''" : "isnull(clinecloser, '') = ''";
            string autoids = string.Empty;
            foreach (DataRow row in Query("select autoid from " + DetailTable + " where id = @p0 and " + condition + " order by autoid", id).Rows)
            {
                autoids += (autoids.Length > 0 ? "," : string.Empty) + row["autoid"];
            }
            return autoids;
        }

        public string GetAllAutoID(CloseArgs arg, string objectId, UFBizOperationTypeEnum operation)
        {
            return GetAllAutoID(arg.ID, objectId, operation);
        }
        #endregion
    }
}

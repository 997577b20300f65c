/*
 * Gives every IM voucher its query, save, audit, lock, close and refer operations against one
 * header table and one detail table, joined by id, with lines keyed by autoid. Reads go through
 * HeaderView and DetailView into the typed DataSet from NewDataSet, header first and detail
 * second, while writes go straight to HeaderTable and DetailTable. State changes are single update
 * statements keyed by the header id, taking the user and operation date from the login. A batch
 * close or open calls, in order, CreateTemplateTableForClose, LockUFTS,
 * InsertCloseAutoidToTempTable (DeleteCloseTemplateData takes lines back out), then BatchClose or
 * BatchOpen, which drops the table.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.IM.Common.args;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>
    /// The data access every IM voucher shares: a header table and a detail table keyed by id
    /// (details by autoid), read through the voucher's views and written to its tables. Each
    /// voucher class names its object id, tables and typed DataSet.
    /// </summary>
    public abstract class VoucherDAC : DACBase, IQueryDAC, IPersistDAC, IAuditDAC, IOpenDAC, ILockDAC, IReferDAC,
        IBatchAuditDAC, IBatchLockDAC, IBatchCloseDAC, IOrderBatchCloseDAC, ICheckDAC
    {
        /// <summary>
        /// The login is kept by DACBase; its UserInfo gives the user name and the operation date
        /// that the audit, close and lock updates below write.
        /// </summary>
        protected VoucherDAC(LoginService login) : base(login)
        {
        }

        /// <summary>
        /// The object id goes to GetDataList and GetSequenceID as a query parameter, which
        /// VoucherWhere matches against cvouchtype when the tables are shared.
        /// </summary>
        protected abstract string ObjectId { get; }
        protected abstract string HeaderTable { get; }
        protected abstract string DetailTable { get; }
        /// <summary>
        /// The views default to the tables; a voucher overrides only the views when it reads
        /// through views of its own but writes the same tables as its base class.
        /// </summary>
        protected virtual string HeaderView { get { return HeaderTable; } }
        protected virtual string DetailView { get { return DetailTable; } }
        /// <summary>The typed DataSet of the voucher, with its header table first and detail table second.</summary>
        protected abstract DataSet NewDataSet();
        /// <summary>
        /// The column that Audit and AuditVoucher set to the operation date and that both unaudit
        /// calls clear; a voucher whose header table names it differently overrides it.
        /// </summary>
        protected virtual string VerifyDateField { get { return "dverifierdate"; } }
        /// <summary>True where several vouchers share the tables, told apart by cvouchtype (the object id).</summary>
        protected virtual bool SharedTables { get { return false; } }

        /// <summary>The filter, narrowed to this voucher's rows where the tables are shared; the object id is the value @p{index}.</summary>
        protected string VoucherWhere(string filter, int index)
        {
            // Example: with SharedTables true, index 1 and filter f, the result is "(" + Where(f)
            // + ") and cvouchtype = @p1", so the caller passes ObjectId as the second parameter;
            // with SharedTables false the object id is still passed but not referenced.
            return SharedTables ? "(" + Where(filter) + ") and cvouchtype = @p" + index : Where(filter);
        }

        /// <summary>
        /// Both names rely on the order NewDataSet promises; a DataSet with fewer than two tables
        /// makes DetailName throw.
        /// </summary>
        protected string HeaderName(DataSet ds) { return ds.Tables[0].TableName; }
        protected string DetailName(DataSet ds) { return ds.Tables[1].TableName; }

        /// <summary>
        /// The DataSet must hold at least one header row whose id converts to an int; later header
        /// rows are ignored.
        /// </summary>
        protected static int HeaderId(DataSet ds)
        {
            return Convert.ToInt32(ds.Tables[0].Rows[0]["id"]);
        }

        #region IQueryDAC
        public virtual DataSet GetData(int id)
        {
            // Header and lines are filled into one new typed DataSet, lines in autoid order; an
            // unknown id leaves both tables empty instead of throwing.
            DataSet ds = NewDataSet();
            Fill(ds, HeaderName(ds), "select * from " + HeaderView + " where id = @p0", id);
            Fill(ds, DetailName(ds), "select * from " + DetailView + " where id = @p0 order by autoid", id);
            return ds;
        }

        public virtual DataSet GetDataList(string filter)
        {
            // ObjectId is @p0, matching VoucherWhere(filter, 0); the list holds header rows only,
            // in id order.
            return Query(HeaderView, "select * from " + HeaderView + " where " + VoucherWhere(filter, 0) + " order by id", ObjectId);
        }

        /// <summary>The id next to (ToNext/ToPrevious) or at the end of (ToFirst/ToLast) the filtered vouchers; none throws IndexOutOfRangeException.</summary>
        public virtual int GetSequenceID(string objectId, int id, string sequenceType, string filter)
        {
            string sql;
            // Example with filtered ids 3, 7 and 9 and id 7: ToNext gives 9, ToPrevious gives 3
            // because descending order picks the nearest lower id, ToFirst gives 3, and any other
            // sequence type, ToLast included, gives 9.
            switch (sequenceType)
            {
                case "ToNext": sql = "select top 1 id from {0} where id > @p0 and ({1}) order by id"; break;
                case "ToPrevious": sql = "select top 1 id from {0} where id < @p0 and ({1}) order by id desc"; break;
                case "ToFirst": sql = "select top 1 id from {0} where ({1}) order by id"; break;
                default: sql = "select top 1 id from {0} where ({1}) order by id desc"; break;
            }
            // id is @p0 and ObjectId is @p1, hence index 1 for VoucherWhere; the objectId argument
            // plays no part in the query.
            DataTable dt = Query(HeaderView, string.Format(sql, HeaderView, VoucherWhere(filter, 1)), id, ObjectId).Tables[0];
            // ToNext from the highest id, or ToPrevious from the lowest, finds no row, so Rows[0]
            // throws.
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        public virtual Hashtable GetVoucherAllVtid(string objectId, string filter)
        {
            // A new VoucherServiceDAC on the same login answers with the caller's objectId, not
            // this class's ObjectId.
            return new Service.VoucherServiceDAC(login).GetVoucherAllVtid(objectId, filter);
        }
        #endregion

        #region IPersistDAC
        /// <summary>Inserts, updates and deletes the changed rows of a header or detail table.</summary>
        public virtual void Persist(DataTable table)
        {
            // A table outside any DataSet, or first in its DataSet, is saved to HeaderTable keyed
            // by id; any other table goes to DetailTable keyed by autoid.
            bool header = table.DataSet == null || table.DataSet.Tables.IndexOf(table) == 0;
            string dbTable = header ? HeaderTable : DetailTable;
            string key = header ? "id" : "autoid";
            // The select that never matches lets the adapter read only the table's columns, from
            // which the command builder derives the insert, update and delete commands.
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter("select * from " + dbTable + " where 1=0", conn))
            using (System.Data.SqlClient.SqlCommandBuilder builder = new System.Data.SqlClient.SqlCommandBuilder(adapter))
            {
                DataTable schema = new DataTable();
                adapter.FillSchema(schema, SchemaType.Source);
                // GetChanges returns a copy of the added, changed and deleted rows, or null when
                // there are none, which returns before anything is written; the caller's own rows
                // keep their row states after the update.
                DataTable changes = table.GetChanges();
                if (changes == null)
                {
                    return;
                }
                // Columns the database table lacks, such as those only a view adds, are dropped
                // from the copy so the generated commands name only real columns.
                foreach (DataColumn column in table.Columns)
                {
                    if (!schema.Columns.Contains(column.ColumnName))
                    {
                        changes.Columns.Remove(column.ColumnName);
                    }
                }
                if (schema.PrimaryKey.Length == 0 && schema.Columns.Contains(key))
                {
                    schema.PrimaryKey = new DataColumn[] { schema.Columns[key] };
                }
                adapter.Update(changes);
            }
        }

        public virtual int Delete(DataSet ds)
        {
            // Lines are deleted before the header; the header delete matches only while ufts still
            // equals the value read, and its affected-row count is returned, so 0 means no header
            // row matched both id and ufts.
            int id = HeaderId(ds);
            Execute("delete from " + DetailTable + " where id = @p0", id);
            return Execute("delete from " + HeaderTable + " where id = @p0 and ufts = convert(timestamp, convert(money, @p1))", id, ds.Tables[0].Rows[0]["ufts"]);
        }
        #endregion

        #region IAuditDAC, IOpenDAC, ILockDAC
        public virtual void Audit(DataSet ds)
        {
            DataRow h = ds.Tables[0].Rows[0];
            // The verifier comes from the DataSet's header row and the date from the login;
            // iverifystate 2 marks the voucher audited, and UnAudit resets it to 0.
            Execute("update " + HeaderTable + " set cverifier = @p1, " + VerifyDateField + " = @p2, iverifystate = 2 where id = @p0", HeaderId(ds), h["cverifier"], login.UserInfo.operDate);
        }

        public virtual void UnAudit(DataSet ds)
        {
            Execute("update " + HeaderTable + " set cverifier = null, " + VerifyDateField + " = null, iverifystate = 0 where id = @p0", HeaderId(ds));
        }

        public virtual void Close(DataSet ds)
        {
            // The closer is taken from the header row as read; Open clears both closer and date.
            Execute("update " + HeaderTable + " set ccloser = @p1, dclosedate = @p2 where id = @p0", HeaderId(ds), ds.Tables[0].Rows[0]["ccloser"], login.UserInfo.operDate);
        }

        public virtual void Open(DataSet ds)
        {
            Execute("update " + HeaderTable + " set ccloser = null, dclosedate = null where id = @p0", HeaderId(ds));
        }

        public virtual void Lock(DataSet ds)
        {
            // Lock writes the login user whatever the current locker, unlike LockVoucher, which
            // leaves a lock already held.
            Execute("update " + HeaderTable + " set clocker = @p1 where id = @p0", HeaderId(ds), login.UserInfo.UserName);
        }

        public virtual void UnLock(DataSet ds)
        {
            Execute("update " + HeaderTable + " set clocker = null where id = @p0", HeaderId(ds));
        }
        #endregion

        #region IReferDAC
        /// <summary>The rows of the refer view the key names (such as im_ordertoarrival).</summary>
        public virtual DataSet GetSourceData(string mckey, string filter)
        {
            // The key is both the name of the result table and, prefixed with v_, the view read;
            // the filter passes through Where.
            return Query(mckey, "select * from v_" + mckey + " where " + Where(filter));
        }
        #endregion

        #region batch audit, lock and close
        public virtual void AuditVoucher(ImAuditArgs arg)
        {
            // The condition on cverifier leaves an already audited voucher as it is; when the
            // arguments carry no user name, the login user is recorded.
            Execute("update " + HeaderTable + " set cverifier = @p1, " + VerifyDateField + " = @p2, iverifystate = 2 where id = @p0 and cverifier is null", arg.ID, arg.UserName ?? login.UserInfo.UserName, login.UserInfo.operDate);
        }

        public virtual void UnAuditVoucher(ImAuditArgs arg)
        {
            // Unaudits whatever the current verifier, with no condition on cverifier.
            Execute("update " + HeaderTable + " set cverifier = null, " + VerifyDateField + " = null, iverifystate = 0 where id = @p0", arg.ID);
        }

        public virtual void LockVoucher(ImLockArgs arg)
        {
            // Only a voucher with no locker gets one, so a batch lock never takes over another
            // user's lock.
            Execute("update " + HeaderTable + " set clocker = @p1 where id = @p0 and clocker is null", arg.ID, arg.UserName ?? login.UserInfo.UserName);
        }

        public virtual void UnLockVoucher(ImLockArgs arg)
        {
            Execute("update " + HeaderTable + " set clocker = null where id = @p0", arg.ID);
        }

        /// <summary>A temporary table for the autoids of the lines a batch closes or opens.</summary>
        public virtual string CreateTemplateTableForClose()
        {
            // Format N writes the GUID as 32 hex digits without hyphens, so each call names its
            // own table in tempdb and concurrent batches do not share one.
            string name = "tempdb..im_close_" + Guid.NewGuid().ToString("N");
            Execute("create table " + name + " (id int, autoid int)");
            return name;
        }

        /// <summary>Checks that the voucher is as the caller read it (its ufts) before its lines go to the table.</summary>
        public virtual void LockUFTS(CloseArgs arg, string tableName, string filter)
        {
            // When Where gives 1=1, nothing is appended; otherwise the filter itself is appended
            // as extra conditions. A count of 0 means no header with this id and ufts meets them,
            // and the batch stops with the message key below.
            object n = Scalar("select count(*) from " + HeaderTable + " where id = @p0 and ufts = convert(timestamp, convert(money, @p1))" + (Where(filter) == "1=1" ? "" : " and " + filter), arg.ID, arg.ufts);
            if (Convert.ToInt32(n) == 0)
            {
                throw new ApplicationException("SELSARO.U8.IM.COMMON.VOUCHERCHANGED");
            }
        }

        public virtual void InsertCloseAutoidToTempTable(CloseArgs arg, string tableName, string autoids, bool close)
        {
            // Only lines of arg.ID whose autoids are listed are copied, so autoids of other
            // vouchers never reach the table.
            Execute("insert into " + tableName + " (id, autoid) select id, autoid from " + DetailTable + " where id = @p0 and autoid in (" + IdList(autoids) + ")", arg.ID);
        }

        public virtual void DeleteCloseTemplateData(string tableName, int id, string autoids)
        {
            // Takes lines of one voucher back out of the table before BatchClose or BatchOpen
            // reads it.
            Execute("delete from " + tableName + " where id = @p0 and autoid in (" + IdList(autoids) + ")", id);
        }

        public virtual void BatchClose(string tableName, bool isWhole, string userName, DateTime closeDate)
        {
            // Lines are matched by autoid alone; the table's id column is used only for the header
            // step.
            Execute("update d set cbcloser = @p0, dbclosedate = @p1 from " + DetailTable + " d join " + tableName + " t on t.autoid = d.autoid", userName, closeDate);
            if (isWhole)
            {
                // Headers are closed only for a whole-voucher close; the table is dropped
                // afterwards, so it serves a single batch.
                Execute("update h set ccloser = @p0, dclosedate = @p1 from " + HeaderTable + " h where h.id in (select id from " + tableName + ")", userName, closeDate);
            }
            Execute("drop table " + tableName);
        }

        public virtual void BatchOpen(string tableName, bool isWhole)
        {
            Execute("update d set cbcloser = null, dbclosedate = null from " + DetailTable + " d join " + tableName + " t on t.autoid = d.autoid");
            // The header closer of every voucher with a line in the table is cleared along with
            // the line closers, then the table is dropped.
            Execute("update h set ccloser = null, dclosedate = null from " + HeaderTable + " h where h.id in (select id from " + tableName + ")");
            Execute("drop table " + tableName);
        }

        /// <summary>The codes of the vouchers among these lines that are not audited yet.</summary>
        public virtual StringCollection CloseCheck(string autoids)
        {
            StringCollection result = new StringCollection();
            // distinct reports a voucher with several listed lines once; an empty result means
            // every voucher involved has a verifier.
            DataTable dt = Query(HeaderTable, "select distinct h.ccode from " + HeaderTable + " h join " + DetailTable + " d on d.id = h.id where d.autoid in (" + IdList(autoids) + ") and h.cverifier is null").Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                result.Add(Convert.ToString(row[0]));
            }
            return result;
        }

        public virtual void CloseVoucher(CloseArgs arg)
        {
            // The closer comes from the arguments, or the login user when they give none; unlike
            // the batch path, no ufts check is made.
            Execute("update " + HeaderTable + " set ccloser = @p1, dclosedate = @p2 where id = @p0", arg.ID, arg.UserName ?? login.UserInfo.UserName, login.UserInfo.operDate);
        }

        public virtual void OpenVoucher(CloseArgs arg)
        {
            Execute("update " + HeaderTable + " set ccloser = null, dclosedate = null where id = @p0", arg.ID);
        }
        #endregion

        /// <summary>Throws when the voucher has been audited or closed since it was read.</summary>
        public virtual void CanModifAndDelete(DataSet ds)
        {
            // The header is read again from the table, so a voucher deleted meanwhile (no row) is
            // refused just as one audited or closed since it was read.
            DataTable dt = Query(HeaderTable, "select cverifier, ccloser from " + HeaderTable + " where id = @p0", HeaderId(ds)).Tables[0];
            if (dt.Rows.Count == 0 || dt.Rows[0]["cverifier"] != DBNull.Value || dt.Rows[0]["ccloser"] != DBNull.Value)
            {
                throw new ApplicationException("SELSARO.U8.IM.COMMON.CANNOTMODIFYORDELETE");
            }
        }
    }
}

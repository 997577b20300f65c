/*
 * Implements IDbSession in memory for tests. Classes under test reach it by overriding
 * GetDbSession, so no server is involved. A test first queues answer tables with Answer, built
 * with the Table, SetDict and ItemDict helpers, then runs the code and reads the SQL text from
 * Queries or Executed. The string overloads wrap their text in a SqlCommand, so SQL sent as text
 * and SQL sent as commands are recorded in the same lists. Connection and transaction members do
 * nothing. The remaining members throw NotSupportedException, so a test fails loudly if it reaches
 * a path it has not scripted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using UFIDA.U8.HR.Framework.DbAccess;

namespace HR.Tests
{
    /// <summary>
    /// A database session that answers queries with the tables queued for them, in order, and keeps
    /// the commands it is given to execute.
    /// </summary>
    class ScriptedSession : IDbSession
    {
        /// <summary>
        /// Answers are used first in, first out. A query made when the queue is empty makes Dequeue
        /// throw InvalidOperationException, so a test must queue one table for each query it
        /// expects.
        /// </summary>
        public readonly Queue<DataTable> Answers = new Queue<DataTable>();
        /// <summary>
        /// Every command that reaches GetDataTable, in the order asked. This includes SQL text from
        /// GetDataTable(string) and GetScalar(string).
        /// </summary>
        public readonly List<IDbCommand> Queries = new List<IDbCommand>();
        /// <summary>
        /// Commands given to Exec, including text wrapped by Exec(string). Nothing is run.
        /// </summary>
        public readonly List<IDbCommand> Executed = new List<IDbCommand>();

        /// <summary>
        /// Tables are queued in argument order, so Answer(a, b) answers the first query with a. It
        /// returns this so the call can be chained.
        /// </summary>
        public ScriptedSession Answer(params DataTable[] tables)
        {
            foreach (DataTable t in tables) Answers.Enqueue(t);
            return this;
        }

        /// <summary>
        /// Each comma-separated name becomes a string-typed column, and names are not trimmed. Row
        /// arrays are added by position, so Table("n", new object[] { 3 }) gives one column n
        /// holding "3".
        /// </summary>
        public static DataTable Table(string columns, params object[][] rows)
        {
            DataTable t = new DataTable();
            foreach (string c in columns.Split(',')) t.Columns.Add(c);
            foreach (object[] r in rows) t.Rows.Add(r);
            return t;
        }

        /// <summary>A table of the HR data dictionary (hr_sys_setdict row).</summary>
        public static DataTable SetDict(string code, string name, string key, string display, bool multiLevel)
        {
            // A single row whose itabletype is fixed at 0.
            return Table("ctablecode,vtablename,vmainkey,vdisplayitem,bmultilevel,itabletype",
                new object[] { code, name, key, display, multiLevel, 0 });
        }

        /// <summary>Items of the HR data dictionary (hr_sys_itemdict rows): code, name, type, reference.</summary>
        public static DataTable ItemDict(params object[][] items)
        {
            DataTable t = Table("citemcode,vitemname,iitemtype,vreferenceobj,iitemlen,iitemdec,bdisplay");
            // Each item array needs at least code, name and type, and a fourth element, if
            // present, is the reference. Length 20, 0 decimals and display true are the same for
            // every item.
            foreach (object[] i in items) t.Rows.Add(i[0], i[1], i[2], i.Length > 3 ? i[3] : "", 20, 0, true);
            return t;
        }

        /// <summary>
        /// The command is recorded before the dequeue, so a query that finds no answer still
        /// appears in Queries when it throws.
        /// </summary>
        public DataTable GetDataTable(IDbCommand cmd) { Queries.Add(cmd); return Answers.Dequeue(); }
        public void Exec(IDbCommand cmd) { Executed.Add(cmd); }

        /// <summary>
        /// Connection and transaction calls do nothing, so code that wraps its work in a
        /// transaction runs straight through and Commit or Rollback leave the lists unchanged.
        /// </summary>
        public void Open() { }
        public void Close() { }
        public void BeginTransaction() { }
        public void BeginTransaction(IsolationLevel isolationLevel) { }
        public void Commit() { }
        public void Rollback() { }
        /// <summary>
        /// The SqlCommand has no connection. It exists only so the text is recorded like any other
        /// command.
        /// </summary>
        public void Exec(string sqlStr) { Exec(new SqlCommand(sqlStr)); }
        public void Exec(string sqlStr, CommandType cmdType) { throw new NotSupportedException(); }
        public IDataReader GetDataReader(string sqlStr) { throw new NotSupportedException(); }
        public IDataReader GetDataReader(IDbCommand cmd) { throw new NotSupportedException(); }
        public object GetScalar(IDbCommand cmd) { throw new NotSupportedException(); }
        /// <summary>
        /// Returns the first cell of the next queued table. An answer with no rows throws
        /// IndexOutOfRangeException.
        /// </summary>
        public object GetScalar(string sqlStr) { return GetDataTable(sqlStr).Rows[0][0]; }
        public DataTable GetTableSchemaByName(string tableName) { throw new NotSupportedException(); }
        public DataSet GetDataSet(string sqlStr) { throw new NotSupportedException(); }
        public DataSet GetDataSet(IDbCommand cmd) { throw new NotSupportedException(); }
        public DataTable GetDataTable(string sqlStr) { return GetDataTable(new SqlCommand(sqlStr)); }
        public DataTable GetDataTable(string preSql, string postSql, string select, string from, string where, string key, string orderBy, int pageSize, int pageIndex) { throw new NotSupportedException(); }
        public DataTable GetDataTable(string select, string from, string where, string key, string orderBy, int pageSize, int pageIndex) { throw new NotSupportedException(); }
        public DataTable GetDataTableByName(string table) { throw new NotSupportedException(); }
        public void BatchUpdate(DataSet ds, string selectStr) { throw new NotSupportedException(); }
        public void BatchUpdate(DataTable dt, string tableName) { throw new NotSupportedException(); }
        public void BatchUpdateBySql(DataTable dt, string sql) { throw new NotSupportedException(); }
        public IDbSession Clone() { throw new NotSupportedException(); }
    }
}

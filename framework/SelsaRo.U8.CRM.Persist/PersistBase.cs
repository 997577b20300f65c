using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.Framework.Persistence;
using SelsaRo.U8.Framework.Login.BO;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.CRM.Persist
{
    /// <summary>
    /// Base of the CRM persistence classes. Each call works in the account database of the session
    /// the CalledContext names (its connection string from the sign-in service). Objects are read
    /// into and written from their public fields and properties (EntityMetaData); only the columns
    /// the table has are written, and never its timestamp (ufts) or identity columns. Values go as
    /// parameters; table and column names are checked to be plain names.
    /// </summary>
    public partial class PersistBase
    {
        protected readonly CalledContext context;
        private SqlTransaction transaction;

        public PersistBase(CalledContext context)
        {
            this.context = context;
        }

        /// <summary>The session's account database connection string, for SqlClient.</summary>
        protected virtual string ConnectionString
        {
            get
            {
                UserData userData = new CreditIdentity().GetConfigFromMem(context.token);
                return ToSqlClient(userData.ConnString);
            }
        }

        /// <summary>An ADO/OLE DB connection string without the keys SqlClient does not take (Provider).</summary>
        public static string ToSqlClient(string connString)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            foreach (string part in (connString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq <= 0) continue;
                string key = part.Substring(0, eq).Trim();
                if (key.Equals("provider", StringComparison.OrdinalIgnoreCase)) continue;
                builder[key] = part.Substring(eq + 1).Trim();
            }
            return builder.ConnectionString;
        }

        /// <summary>Runs the work in one transaction: all of it is saved, or none.</summary>
        protected void InTransaction(Action work)
        {
            if (transaction != null)
            {
                work();
                return;
            }
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                transaction = conn.BeginTransaction();
                try
                {
                    work();
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
                finally
                {
                    transaction = null;
                }
            }
        }

        private T Run<T>(string sql, object[] values, Func<SqlCommand, T> action)
        {
            SqlConnection conn = transaction != null ? transaction.Connection : new SqlConnection(ConnectionString);
            try
            {
                if (transaction == null) conn.Open();
                using (SqlCommand cmd = new SqlCommand(sql, conn, transaction))
                {
                    for (int i = 0; values != null && i < values.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                    }
                    return action(cmd);
                }
            }
            finally
            {
                if (transaction == null) conn.Dispose();
            }
        }

        /// <summary>The rows of a query; its values are @p0, @p1, ... in order.</summary>
        protected DataTable Query(string sql, params object[] values)
        {
            return Run(sql, values, cmd =>
            {
                DataTable table = new DataTable();
                new SqlDataAdapter(cmd).Fill(table);
                return table;
            });
        }

        protected object Scalar(string sql, params object[] values)
        {
            return Run(sql, values, cmd => cmd.ExecuteScalar());
        }

        protected int Execute(string sql, params object[] values)
        {
            return Run(sql, values, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>A table or column name as it may stand in SQL; anything but a plain name is refused.</summary>
        protected static string Name(string name)
        {
            if (name == null || !Regex.IsMatch(name, @"^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                throw new ArgumentException("not a table or column name: " + name);
            }
            return "[" + name + "]";
        }

        /// <summary>The first row of table whose column equals value, as an object of the type; null when there is none.</summary>
        protected object Load(Type type, string table, string column, object value)
        {
            DataTable rows = Query("SELECT * FROM " + Name(table) + " WHERE " + Name(column) + " = @p0", value);
            return rows.Rows.Count == 0 ? null : EntityBroker.PopulateEntity(type, rows.Rows[0]);
        }

        /// <summary>Every row of table whose column equals value, as objects of the type.</summary>
        protected ArrayList LoadAll(Type type, string table, string column, object value)
        {
            return new ArrayList(EntityBroker.PopulateEntityList(type, Query("SELECT * FROM " + Name(table) + " WHERE " + Name(column) + " = @p0", value)));
        }

        /// <summary>The table's columns that can be written (no timestamp, identity or computed column).</summary>
        private ArrayList WritableColumns(string table)
        {
            DataTable cols = Query(
                "SELECT c.name FROM sys.columns c JOIN sys.types t ON t.user_type_id = c.user_type_id " +
                "WHERE c.object_id = OBJECT_ID(@p0) AND c.is_identity = 0 AND c.is_computed = 0 AND t.name <> 'timestamp'", table);
            ArrayList names = new ArrayList();
            foreach (DataRow row in cols.Rows) names.Add(((string)row[0]).ToLower());
            return names;
        }

        private ArrayList SavedValues(object entity, string table, out ArrayList columns)
        {
            ArrayList writable = WritableColumns(table);
            columns = new ArrayList();
            ArrayList values = new ArrayList();
            foreach (FieldMap map in EntityMetaDataCache.GetMetaData(entity.GetType()).FieldMaps)
            {
                if (map.IsSaved && writable.Contains(map.ColumnName.ToLower()) && !columns.Contains(map.ColumnName))
                {
                    columns.Add(map.ColumnName);
                    values.Add(StorageValue(map, entity));
                }
            }
            return values;
        }

        private static object StorageValue(FieldMap map, object entity)
        {
            object value = map.DataType.GetStorageValue(map.Member.GetValue(entity));
            // a date that was never set is stored as no date
            if (value is DateTime && (DateTime)value == DateTime.MinValue) return DBNull.Value;
            return value;
        }

        /// <summary>Inserts the object as a new row of table; a new object gets its key first.</summary>
        protected int Insert(object entity, string table)
        {
            IPersistEntity persist = entity as IPersistEntity;
            if (persist != null) persist.GenerateOID();
            try
            {
                ArrayList columns;
                ArrayList values = SavedValues(entity, table, out columns);
                StringBuilder names = new StringBuilder(), marks = new StringBuilder();
                for (int i = 0; i < columns.Count; i++)
                {
                    names.Append(i == 0 ? "" : ", ").Append(Name((string)columns[i]));
                    marks.Append(i == 0 ? "" : ", ").Append("@p" + i);
                }
                return Execute("INSERT INTO " + Name(table) + " (" + names + ") VALUES (" + marks + ")", values.ToArray());
            }
            catch
            {
                if (persist != null) persist.RestoreOID();
                throw;
            }
        }

        /// <summary>Updates the row of table whose key column equals the object's key.</summary>
        protected int Update(object entity, string table, string keyColumn, object key)
        {
            ArrayList columns;
            ArrayList values = SavedValues(entity, table, out columns);
            StringBuilder set = new StringBuilder();
            int n = 0;
            for (int i = 0; i < columns.Count; i++)
            {
                if (((string)columns[i]).Equals(keyColumn, StringComparison.OrdinalIgnoreCase)) continue;
                set.Append(n++ == 0 ? "" : ", ").Append(Name((string)columns[i])).Append(" = @p" + i);
            }
            values.Add(key);
            return Execute("UPDATE " + Name(table) + " SET " + set + " WHERE " + Name(keyColumn) + " = @p" + (values.Count - 1), values.ToArray());
        }

        /// <summary>Inserts a new object, updates one that has its key.</summary>
        protected int SaveEntity(IPersistEntity entity, string table, string keyColumn)
        {
            return entity.IsNew ? Insert(entity, table) : Update(entity, table, keyColumn, entity.PrimaryKey);
        }

        protected int Delete(string table, string column, object value)
        {
            return Execute("DELETE FROM " + Name(table) + " WHERE " + Name(column) + " = @p0", value);
        }
    }
}

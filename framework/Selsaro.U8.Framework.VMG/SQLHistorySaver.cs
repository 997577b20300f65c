using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Selsaro.U8.Framework.VMG
{
    /// <summary>
    /// Writes history rows into their history table (the DataTable's name), column by column; a
    /// column the database numbers itself (AutoIncrement, HistoryId) is left to it.
    /// </summary>
    public class SQLHistorySaver
    {
        private SqlConnection _connection;
        private SqlTransaction _transaction;

        public SqlConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        public SqlTransaction Transaction
        {
            get { return _transaction; }
            set { _transaction = value; }
        }

        /// <summary>Inserts every row of the table; the number of rows written.</summary>
        public virtual int Save(DataTable history)
        {
            ArrayList columns = new ArrayList();
            foreach (DataColumn column in history.Columns)
            {
                if (!column.AutoIncrement) columns.Add(column);
            }
            StringBuilder names = new StringBuilder();
            StringBuilder values = new StringBuilder();
            for (int i = 0; i < columns.Count; i++)
            {
                if (i > 0) { names.Append(", "); values.Append(", "); }
                names.Append("[").Append(((DataColumn)columns[i]).ColumnName).Append("]");
                values.Append("@p").Append(i);
            }
            string sql = "insert into [" + history.TableName + "] (" + names + ") values (" + values + ")";
            int written = 0;
            foreach (DataRow row in history.Rows)
            {
                SqlCommand command = new SqlCommand(sql, _connection, _transaction);
                for (int i = 0; i < columns.Count; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, row[(DataColumn)columns[i]]);
                }
                written += command.ExecuteNonQuery();
            }
            return written;
        }
    }
}

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace SelsaRo.U8.DBArchiver.DAC
{
    /// <summary>
    /// Base of the archiving tasks' data access: a command runs on the connection and transaction
    /// given to the constructor (a closed connection is opened for the command and closed again),
    /// with the values of ExecuteParameters set on the parameters of the same name (added when the
    /// command lacks one; null is sent as NULL).
    /// </summary>
    public abstract class DACObject
    {
        private readonly SqlConnection _connection;
        private readonly SqlTransaction _transaction;

        protected DACObject(SqlConnection connection, SqlTransaction transaction)
        {
            _connection = connection;
            _transaction = transaction;
        }

        /// <summary>Fills the table with the rows of the query; the number of rows.</summary>
        protected int _Fill(DataTable table, SqlCommand cmd, ExecuteParameters parameters)
        {
            return __Run(cmd, parameters, delegate { return new SqlDataAdapter(cmd).Fill(table); });
        }

        /// <summary>The first column of the first row; null when the query gives no row.</summary>
        protected object _ExecuteScalar(SqlCommand cmd, ExecuteParameters parameters)
        {
            return __Run(cmd, parameters, delegate { return cmd.ExecuteScalar(); });
        }

        /// <summary>Runs the command; the number of rows it changed.</summary>
        protected int _ExecuteNonQuery(SqlCommand cmd, EnumSqlFunctionType functionType, ExecuteParameters parameters)
        {
            if (functionType == EnumSqlFunctionType.SP) cmd.CommandType = CommandType.StoredProcedure;
            return __Run(cmd, parameters, delegate { return cmd.ExecuteNonQuery(); });
        }

        /// <summary>The values of one column of the query's rows; null when it gives no row.</summary>
        protected ArrayList _FillArrayUsingColumn(SqlCommand cmd, int columnIndex, ExecuteParameters parameters)
        {
            DataTable table = new DataTable();
            _Fill(table, cmd, parameters);
            if (table.Rows.Count == 0) return null;
            ArrayList values = new ArrayList();
            foreach (DataRow row in table.Rows)
            {
                values.Add(row[columnIndex]);
            }
            return values;
        }

        private T __Run<T>(SqlCommand cmd, ExecuteParameters parameters, Func<T> work)
        {
            if (parameters != null)
            {
                foreach (DictionaryEntry value in parameters)
                {
                    string name = (string)value.Key;
                    object given = value.Value ?? DBNull.Value;
                    if (cmd.Parameters.Contains(name)) cmd.Parameters[name].Value = given;
                    else cmd.Parameters.AddWithValue(name, given);
                }
            }
            cmd.Connection = _connection;
            cmd.Transaction = _transaction;
            bool opened = false;
            if (_connection.State == ConnectionState.Closed)
            {
                _connection.Open();
                opened = true;
            }
            try
            {
                return work();
            }
            finally
            {
                if (opened) _connection.Close();
            }
        }
    }
}

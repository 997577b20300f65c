using System.Data;
using System.Data.SqlClient;

namespace Selsaro.U8.Framework.VMG
{
    /// <summary>
    /// What a bill type does after its changes were recorded: BillProcess gets the variation log rows
    /// (column Id, newest first) and runs on Connection.
    /// </summary>
    public abstract class SQLAfterAnalysis
    {
        private SqlConnection _connection;

        public SqlConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        public abstract void BillProcess(DataView variationLog);
    }
}

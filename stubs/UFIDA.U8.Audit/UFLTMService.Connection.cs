// Stand-in for the long-transaction service (UFIDA.U8.Framework.LTM.Service), the members the workflow
// helpers (121) and the production order facade (046) call: the connection it opened on the database
// given to Start, and the transaction the caller's commands run in on it.
using System.Data.SqlClient;

namespace UFIDA.U8.Framework.LTM.Service
{
	public partial class UFLTMService
	{
		private SqlConnection connection;
		private SqlTransaction transaction;

		private void Open()
		{
			if (connection == null)
			{
				connection = new SqlConnection(connectionString);
				connection.Open();
				transaction = connection.BeginTransaction();
			}
		}

		public SqlConnection RequestConnection()
		{
			Open();
			return connection;
		}

		public SqlTransaction RequestTransaction()
		{
			Open();
			return transaction;
		}
	}
}

// Stand-in for the long-transaction service of the workflow engine (UFIDA.U8.Framework.LTM.Service):
// it brackets the calls on the account database given to Start.
namespace UFIDA.U8.Framework.LTM.Service
{
	public partial class UFLTMService
	{
		private string connectionString;

		public void Start(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public void Finish()
		{
			if (connection != null)
				connection.Close();
			connection = null;
			transaction = null;
			connectionString = null;
		}
	}
}

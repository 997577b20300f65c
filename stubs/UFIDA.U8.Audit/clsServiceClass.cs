// Stand-in for the long-transaction service's COM class (Interop.UFLTMService.clsServiceClass): like UFLTMService, it
// brackets the workflow engine's calls on the account database, which the stand-in engine never makes.
namespace Interop.UFLTMService
{
	public partial class clsServiceClass
	{
		private string connectionString;

		public void Start(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public void BeginTransaction()
		{
		}

		public void Commit()
		{
		}

		public void Rollback()
		{
		}

		public void Finish()
		{
			connectionString = null;
		}
	}
}

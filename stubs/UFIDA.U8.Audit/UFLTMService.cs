// Stand-in for the long-transaction service of the workflow engine (UFIDA.U8.Framework.LTM.Service):
// it only brackets the engine's calls on the account database, which the stand-in engine never makes.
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
			connectionString = null;
		}
	}
}

// Stand-in for the long-transaction service of the workflow engine (UFIDA.U8.Framework.LTM.Service), the members the
// workflow bridge (082) calls: the transaction brackets the engine's calls, which the stand-in engine never makes.
namespace UFIDA.U8.Framework.LTM.Service
{
	public partial class UFLTMService
	{
		public void BeginTransaction()
		{
		}

		public void Commit()
		{
		}

		public void Rollback()
		{
		}
	}
}

// Stand-in for the long-transaction service of the workflow engine (UFIDA.U8.Framework.LTM.Service), the members the
// workflow bridge (082) calls: the transaction brackets the calls made on the connection it opened (RequestTransaction).
namespace UFIDA.U8.Framework.LTM.Service
{
	public partial class UFLTMService
	{
		public void BeginTransaction()
		{
		}

		public void Commit()
		{
			if (transaction != null)
				transaction.Commit();
			transaction = null;
		}

		public void Rollback()
		{
			if (transaction != null)
				transaction.Rollback();
			transaction = null;
		}
	}
}

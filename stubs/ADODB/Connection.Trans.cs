// Stand-in for the ADODB COM library: a connection's transaction (BeginTrans/CommitTrans/RollbackTrans),
// held on one SqlClient connection for the work done under it.
namespace ADODB
{
    using System.Data.SqlClient;

    public partial class Connection
    {
        private SqlConnection transConnection;

        /// <summary>The open transaction, for the components handed this connection.</summary>
        public SqlTransaction Transaction { get; private set; }

        public int BeginTrans()
        {
            transConnection = new SqlConnection(netConnStr);
            transConnection.Open();
            Transaction = transConnection.BeginTransaction();
            return 1;
        }

        public void CommitTrans()
        {
            EndTrans(true);
        }

        public void RollbackTrans()
        {
            EndTrans(false);
        }

        private void EndTrans(bool commit)
        {
            if (Transaction == null)
                return;
            if (commit)
                Transaction.Commit();
            else
                Transaction.Rollback();
            transConnection.Close();
            Transaction = null;
            transConnection = null;
        }
    }
}

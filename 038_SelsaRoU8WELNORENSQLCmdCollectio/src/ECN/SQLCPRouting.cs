/*
 * Builds an unexecuted SQL command that reads the OpSeq values of ecn_proutingdetail rows whose
 * EcnRoutingId equals a supplied routing id.
 */
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.ECN
{
    public class SQLCPRouting : SqlCmdCollection
    {
        public SQLCPRouting()
        {
        }
        protected SqlCommand _newGetOpSeqsByPRoutingId()
        {
            SqlCommand r = null;
            r = new System.Data.SqlClient.SqlCommand("SELECT OpSeq AS OpSeq FROM ecn_proutingdetail WHERE EcnRoutingId = @PRoutingId");
            // The parameter starts with a null value and the command has no connection, so a
            // caller must set both before executing it.
            r.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "PRoutingId", System.Data.DataRowVersion.Default, null));
            return r;
        }
    }
}

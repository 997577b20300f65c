/*
 * Builds parameterized SQL commands over the ecn_prouting table: one looks up routing ids by part
 * and ident code, the other counts matching rows of RType 2. Each command has its parameters
 * declared but no values or connection, so callers must set both before running it.
 */
using System.Data;
using System.Data.SqlClient;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.ECN
{
    public class SQLCEcnSubPRouting:DAC.SqlCmdCollection
    {
        #region 构造器

        public SQLCEcnSubPRouting()
        { }

        #endregion 构造器


        protected SqlCommand _newGetRoutingIdByIdent()
        {
            // Coalesce turns a NULL IdentCode into '', so passing an empty @IdentCode matches rows
            // whose code is NULL or empty; several rows may come back.
            SqlCommand cmd = new SqlCommand(@"SELECT ecn_prouting.EcnRoutingId FROM ecn_prouting WHERE ecn_prouting.PartId = @PartId AND coalesce(ecn_prouting.IdentCode,'') = @IdentCode");
            cmd.Parameters.Add(new SqlParameter("@PartId",SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)),"PartId",DataRowVersion.Original,null));
            cmd.Parameters.Add(new SqlParameter("@IdentCode",SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)),"IdentCode",DataRowVersion.Default,null));
            return cmd;
        }

        protected SqlCommand _newIsValidPartIdentCode()
        {
            // Without coalesce, rows with a NULL IdentCode never match here; the count is 0 when
            // nothing qualifies.
            SqlCommand cmd = new SqlCommand(@"select count(1) from ecn_prouting where PartId = @PartId and IdentCode = @IdentCode and RType = 2");
            cmd.Parameters.Add(new SqlParameter("@PartId",SqlDbType.Int, 4));
            cmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar, 20));
            return cmd;
        }

    }
}

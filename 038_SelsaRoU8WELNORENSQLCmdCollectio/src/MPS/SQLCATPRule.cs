/*
 * Builds parameterized SQL Server commands for the mps_atp table: a single-row select, insert,
 * update, delete, an id lookup by code, an existence count and an unfiltered select. Each
 * protected method returns a new SqlCommand with no connection attached, so the caller must set
 * the connection and parameter values before running it. Each parameter names a source column and
 * row version, which ties it to DataRow columns. Update and delete match the Ufts timestamp from
 * the row's original version, so a row changed since it was read is not touched.
 */
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
    /// <summary>
    /// Generate DataAccess layer for TableManaged:mps_atp , class:ATPRule .
    /// </summary>
    public class SQLCATPRule : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
    {
        /// <summary>
        /// Generate a instance of SQLCATPRule named: ATPRule. 
        /// </summary>
        public SQLCATPRule() { }
        /// <summary>
        /// Build a new SqlCommand, to execute Select data opration for table:mps_atp, whose correspondny class is: ATPRule.
        /// </summary>
        protected SqlCommand _newDefaultSelectATPRule()
        {
            SqlCommand cmd = null;
            // Filters on the key, so at most one row comes back when ATPId is unique; the ORDER BY
            // only matters if several rows share the id.
            cmd = new SqlCommand(@"SELECT ATPId AS ATPId, ATPCode AS ATPCode, Description AS Description, OverDemandDays AS OverDemandDays, OverSupplyDays AS OverSupplyDays, InfiniteSupplyDays AS InfiniteSupplyDays, DemandFlag AS DemandFlag, SupplyFlag AS SupplyFlag , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts  FROM mps_atp ATPRule  WHERE (ATPId = @ATPId) order by ATPCode ASC");
            // The arguments are name, type, size in bytes, direction, nullable, precision, scale,
            // source column, row version and value. Precision 10 is the digit count of an int, and
            // the value starts as null until the caller assigns one.
            cmd.Parameters.Add(new SqlParameter("@ATPId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ATPId", DataRowVersion.Default, null));
            return cmd;
        }
        /// <summary>
        /// Build a new SqlCommand, to execute Insert data opration for table:mps_atp, whose correspondny class is: ATPRule.
        /// </summary>
        protected SqlCommand _newDefaultInsertATPRule()
        {
            SqlCommand cmd = null;
            // Ufts is absent from the column list because a timestamp column is filled by the
            // server. The audit placeholders from @CreateDate to @UpdCount are added by
            // Add_ModifyLog below, not in this method.
            cmd = new SqlCommand(@"INSERT INTO mps_atp(ATPId, ATPCode, Description, OverDemandDays,OverSupplyDays,InfiniteSupplyDays, DemandFlag,SupplyFlag , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount ) values (@ATPId,@ATPCode, @Description, @OverDemandDays,@OverSupplyDays,@InfiniteSupplyDays,@DemandFlag ,@SupplyFlag , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount )");
            cmd.Parameters.Add(new SqlParameter("@ATPId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ATPId", DataRowVersion.Current, null));
            // Size 20 limits the bound code to 20 characters, and false marks it as not nullable,
            // matching its role as the lookup key in _newGetATPIdByATPCode.
            cmd.Parameters.Add(new SqlParameter("@ATPCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ATPCode", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Description", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@OverDemandDays", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "OverDemandDays", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@OverSupplyDays", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "OverSupplyDays", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@InfiniteSupplyDays", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "InfiniteSupplyDays", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DemandFlag", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DemandFlag", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@SupplyFlag", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "SupplyFlag", DataRowVersion.Current, null));
            // Must come after the table-specific parameters and before returning, or the audit
            // placeholders in the INSERT text would have no bound parameter and execution would
            // fail.
            CommonCMDParameters.Add_ModifyLog(cmd);
            return cmd;
        }
        /// <summary>
        /// Build a new SqlCommand, to execute Update data opration for table:mps_atp, whose correspondny class is: ATPRule.
        /// </summary>
        protected SqlCommand _newDefaultUpdateATPRule()
        {
            SqlCommand cmd = null;
            // ATPCode is not in the SET list, so a code can only be set at insert time. If Ufts no
            // longer matches because another write changed the row, zero rows are affected and
            // nothing is overwritten.
            cmd = new SqlCommand(@"UPDATE mps_atp SET Description = @Description, OverDemandDays = @OverDemandDays, OverSupplyDays=@OverSupplyDays,InfiniteSupplyDays=@InfiniteSupplyDays,DemandFlag=@DemandFlag, SupplyFlag=@SupplyFlag , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount  WHERE ATPId = @ATPId AND (Ufts = @Ufts)");
            // The key is read from the current version here, so a changed in-memory ATPId would
            // target a different row.
            cmd.Parameters.Add(new SqlParameter("@ATPId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ATPId", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Description", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@OverDemandDays", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "OverDemandDays", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@OverSupplyDays", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "OverSupplyDays", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@InfiniteSupplyDays", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "InfiniteSupplyDays", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DemandFlag", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DemandFlag", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@SupplyFlag", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "SupplyFlag", DataRowVersion.Current, null));
            // Placed before @Ufts so the audit parameters sit between the data columns and the
            // concurrency check, matching the placeholders in the UPDATE text.
            CommonCMDParameters.Add_ModifyLog(cmd);
            // Original version gives the timestamp as it was first loaded, which is what the WHERE
            // clause must compare against for the concurrency check to work.
            cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", DataRowVersion.Original, null));
            return cmd;
        }
        /// <summary>
        /// Build a new SqlCommand, to execute Delete data opration for table:mps_atp, whose correspondny class is: ATPRule.
        /// </summary>
        protected SqlCommand _newDefaultDeleteATPRule()
        {
            SqlCommand cmd = null;
            // Like the update, the delete does nothing when the stored timestamp differs from the
            // one the caller read.
            cmd = new SqlCommand(@"DELETE FROM mps_atp WHERE (ATPId = @ATPId) AND (Ufts = @Ufts)");
            // Original is used because a DataRow marked deleted keeps only its original values,
            // and reading the current version of such a row throws.
            cmd.Parameters.Add(new SqlParameter("@ATPId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ATPId", DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", DataRowVersion.Original, null));
            return cmd;
        }
        /// <summary>
        /// Build a new SqlCommand, to execute Retrieve data opration for table:mps_atp, whose correspondny class is: ATPRule.
        /// </summary>
        protected SqlCommand _newGetATPIdByATPCode()
        {
            SqlCommand cmd = null;
            // Returns one row per match. No match yields no rows, and nothing here stops several
            // rows from sharing a code.
            cmd = new SqlCommand(@"select ATPId from mps_atp where ATPCode = @ATPCode");
            // Reads the code from the current version, so an edited but unsaved code is what gets
            // looked up.
            cmd.Parameters.Add(new SqlParameter("@ATPCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ATPCode", DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// Build a new SqlCommand, to execute Is Exist data opration for table:mps_atp, whose correspondny class is: ATPRule.
        /// </summary>
        protected SqlCommand _newIsATPIdExist()
        {
            SqlCommand cmd = null;
            // COUNT always returns exactly one row, with 0 when the id is absent, so the caller
            // tests the number rather than whether a row exists.
            cmd = new SqlCommand(@"select count(ATPId) as cnt from mps_atp where ATPId = @ATPId");
            cmd.Parameters.Add(new SqlParameter("@ATPId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ATPId", DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// Build a new SqlCommand, to execute Retrieve All data opration for table:mps_atp, whose correspondny class is: ATPRule.
        /// </summary>
        protected SqlCommand _newRetrieveAll()
        {
            // Has no parameters and lists the same columns, including Ufts, as the single-row
            // select, so rows from either query carry the timestamp that later updates and deletes
            // need.
            return new SqlCommand(@"SELECT ATPId AS ATPId, ATPCode AS ATPCode, Description AS Description, OverDemandDays AS OverDemandDays, OverSupplyDays AS OverSupplyDays, InfiniteSupplyDays AS InfiniteSupplyDays, DemandFlag AS DemandFlag, SupplyFlag AS SupplyFlag , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts  FROM mps_atp ATPRule  ORDER BY ATPCode");
        }
    }
}

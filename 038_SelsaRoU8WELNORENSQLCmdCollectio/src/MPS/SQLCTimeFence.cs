/*
 * Builds the parameterised SQL Server commands for a time fence header table (mps_timefence) and
 * its detail table (mps_timefenced), plus queries for stepping through header ids. Each method
 * returns a new SqlCommand with text and parameters but no connection or transaction. The insert,
 * update and delete commands bind each parameter to a row column through SourceColumn and
 * DataRowVersion, so a DataAdapter can fill them from DataRow values. The update and delete
 * commands match on the key and on Ufts as they were first loaded, which makes stale writes touch
 * no rows. The header and detail tables are linked by TfId.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
    /// <summary>
    /// Builds every command from scratch on each call, so a caller can change one command's
    /// parameter values without affecting another command.
    /// </summary>
    public class SQLCTimeFence : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
    {
        /// <summary>
        /// Matches the code exactly and returns only TfId. No match gives an empty result set. If
        /// more than one header shares the code, several rows come back.
        /// </summary>
        protected SqlCommand _newGetIdByCode() 
        {
            SqlCommand cmd = new SqlCommand(@"SELECT mps_timefence.TfId FROM mps_timefence where mps_timefence.TfCode=@code");
            cmd.Parameters.Add(new SqlParameter("@code", SqlDbType.NVarChar, 30));
            return cmd;
        }
        /// <summary>
        /// count() always returns one row: 0 when the id is absent, otherwise the number of rows
        /// with that TfId.
        /// </summary>
        protected SqlCommand _newIsIdExist() 
        {
            SqlCommand cmd = null;
            StringBuilder SqlStr = new StringBuilder("");
            SqlStr.Append("select count(TfId) as cnt from mps_timefence where TfId = @TfId");
            cmd = new SqlCommand(SqlStr.ToString());
            cmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "ForecastVsId", DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// Loads one header by id. Ufts is read here so that the update and delete commands later
        /// have an original value to compare against.
        /// </summary>
        protected SqlCommand _newDefaultSelectTimeFence() 
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand(@"SELECT TfId AS TfId, TfCode AS TfCode, Description AS Description , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , VTid AS VTid  FROM mps_timefence TimeFence WHERE (TfId = @TfId)");
            cmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "TfId", DataRowVersion.Default, null));
            return cmd;
        }
        /// <summary>
        /// TfId is bound to the current row value, so the caller supplies the key; nothing here
        /// generates it. Ufts is not in the column list because SQL Server fills a timestamp column
        /// itself and rejects explicit values for it.
        /// </summary>
        protected SqlCommand _newDefaultInsertTimeFence() 
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand(@"INSERT INTO mps_timefence(TfId, TfCode, Description , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount , VTid) values (@TfId, @TfCode, @Description, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount ,@VTid)");
            cmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "TfId", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@TfCode", SqlDbType.NVarChar, 4, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TfCode", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Description", DataRowVersion.Current, null));
            // The statement's @CreateDate through @UpdCount placeholders are not added in this
            // method; they come only from this shared helper.
            CommonCMDParameters.Add_ModifyLog(cmd);
            cmd.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "VTid", DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// Every column except the key and Ufts is overwritten, including the Create* columns. The
        /// row's current values must therefore still hold the creation data, or that data is
        /// replaced.
        /// </summary>
        protected SqlCommand _newDefaultUpdateTimeFence() 
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand(@"UPDATE mps_timefence SET TfCode = @TfCode, Description = @Description , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount , VTid =@VTid WHERE TfId = @TfId AND (Ufts = @Ufts)");
            cmd.Parameters.Add(new SqlParameter("@TfCode", SqlDbType.NVarChar, 4, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TfCode", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Description", DataRowVersion.Current, null));
            CommonCMDParameters.Add_ModifyLog(cmd);
            cmd.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "VTid", DataRowVersion.Current, null));
            // The key and Ufts use DataRowVersion.Original. If another writer changed the row
            // after it was loaded, its Ufts differs, the WHERE matches nothing and zero rows are
            // affected. A DataAdapter reports that case as a DBConcurrencyException.
            cmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "TfId", DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", DataRowVersion.Original, null));
            return cmd;
        }
        /// <summary>
        /// Uses the same original key and Ufts check as the update, so a row that changed after
        /// loading is not deleted.
        /// </summary>
        protected SqlCommand _newDefaultDeleteTimeFence() 
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand(@"DELETE FROM mps_timefence WHERE (TfId = @TfId) AND (Ufts = @Ufts)");
            cmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "TfId", DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", DataRowVersion.Original, null));
            return cmd;
        }
        /// <summary>
        /// Returns all detail rows for one header. There is no ORDER BY, so the server decides the
        /// row order even though SortSeq is selected.
        /// </summary>
        protected SqlCommand _newSelectTimeFencedByTfId() 
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand(@"SELECT TfDId AS TfDId, TfId AS TfId, SortSeq AS SortSeq, DemOrgType AS DemOrgType, Days AS Days, Ufts AS Ufts FROM mps_timefenced TimeFenced WHERE (TfId = @TfId)");
            cmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "TfDId", DataRowVersion.Default, null));
            return cmd;
        }
        /// <summary>
        /// Loads a single detail row by its own key TfDId, not by the header id.
        /// </summary>
        protected SqlCommand _newDefaultSelectTimeFenced() 
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand(@"SELECT TfDId AS TfDId, TfId AS TfId, SortSeq AS SortSeq, DemOrgType AS DemOrgType, Days AS Days, Ufts AS Ufts FROM mps_timefenced TimeFenced WHERE (TfDId = @TfDId)");
            cmd.Parameters.Add(new SqlParameter("@TfDId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "TfDId", DataRowVersion.Default, null));
            return cmd;
        }
        /// <summary>
        /// Both TfDId and the parent TfId come from the row. DemOrgType and Days are declared
        /// nullable, so a row with DBNull in those columns is inserted as NULL.
        /// </summary>
        protected SqlCommand _newDefaultInsertTimeFenced() 
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand(@"INSERT INTO mps_timefenced(TfDId, TfId, SortSeq, DemOrgType, Days) values  (@TfDId, @TfId, @SortSeq, @DemOrgType, @Days)");
            cmd.Parameters.Add(new SqlParameter("@TfDId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "TfDId", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "TfId", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "SortSeq", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DemOrgType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "DemOrgType", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Days", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, ((byte)(5)), ((byte)(0)), "Days", DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// TfId is taken from the current row version, so changing a detail row's TfId from 5 to 8
        /// moves that row under header 8. The row is still located by its original TfDId and Ufts.
        /// </summary>
        protected SqlCommand _newDefaultUpdateTimeFenced() 
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand(@"UPDATE mps_timefenced SET TfId = @TfId, SortSeq = @SortSeq, DemOrgType = @DemOrgType, Days = @Days WHERE TfDId = @TfDId AND (Ufts = @Ufts)");
            cmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "TfId", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "SortSeq", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DemOrgType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "DemOrgType", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Days", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, ((byte)(5)), ((byte)(0)), "Days", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@TfDId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "TfDId", DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", DataRowVersion.Original, null));
            return cmd;
        }
        /// <summary>
        /// Deletes a detail row only when its original TfDId and Ufts still match.
        /// </summary>
        protected SqlCommand _newDefaultDeleteTimeFenced() 
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand(@"DELETE FROM mps_timefenced WHERE (TfDId = @TfDId) AND (Ufts = @Ufts)");
            cmd.Parameters.Add(new SqlParameter("@TfDId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "TfDId", DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", DataRowVersion.Original, null));
            return cmd;
        }
        // The parameterless commands are the overloads below given no control table.
        protected SqlCommand _newFirstId() 
        {
            return _newFirstId(null);
        }
        protected SqlCommand _newPrevId() 
        {
            return _newPrevId(null);
        }
        protected SqlCommand _newNextId() 
        {
            return _newNextId(null);
        }
        protected SqlCommand _newLastId() 
        {
            return _newLastId(null);
        }
        /// <summary>
        /// The overloads taking controlParams build the navigation queries and also record which
        /// columns hold the owning user and the template, so the caller can apply user and template
        /// filters. A null table is allowed and skips the recording.
        /// </summary>
        protected SqlCommand _newFirstId(Hashtable controlParams) 
        {
            // min() over an empty table still returns one row holding NULL, so "no headers" shows
            // up as a NULL value, not as a missing row.
            SqlCommand cmd = new SqlCommand(@"SELECT min(TfId) FROM mps_timefence");
            if(controlParams != null) 
            {
                controlParams["KeyUser"] = "mps_timefence.CreateUser";
                controlParams["KeyVoucherTemplate"] = "mps_timefence.VTid";
            }
            return cmd;
        }
        protected SqlCommand _newPrevId(Hashtable controlParams) 
        {
            // Gives the nearest lower id. With ids 3, 7 and 12 and @TfId = 7 the result is 3. With
            // @TfId = 3 the result is NULL, because nothing is lower.
            SqlCommand cmd = new SqlCommand(@"SELECT max(TfId) FROM mps_timefence WHERE TfId < @TfId");
            cmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 10));
            if(controlParams != null) 
            {
                controlParams["KeyUser"] = "mps_timefence.CreateUser";
                controlParams["KeyVoucherTemplate"] = "mps_timefence.VTid";
            }
            return cmd;
        }
        protected SqlCommand _newNextId(Hashtable controlParams) 
        {
            // Gives the nearest higher id. With ids 3, 7 and 12 and @TfId = 7 the result is 12.
            // With @TfId = 12 the result is NULL. The id passed in does not have to exist: @TfId =
            // 5 still yields 7.
            SqlCommand cmd = new SqlCommand(@"SELECT min(TfId) FROM mps_timefence WHERE TfId > @TfId");
            cmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 10));
            if(controlParams != null) 
            {
                controlParams["KeyUser"] = "mps_timefence.CreateUser";
                controlParams["KeyVoucherTemplate"] = "mps_timefence.VTid";
            }
            return cmd;
        }
        protected SqlCommand _newLastId(Hashtable controlParams) 
        {
            // max() returns the highest id, or NULL when the table is empty. The control entries
            // are written the same way as in the other three navigation methods, overwriting any
            // earlier values.
            SqlCommand cmd = new SqlCommand(@"SELECT max(TfId) FROM mps_timefence ");
            if(controlParams != null) 
            {
                controlParams["KeyUser"] = "mps_timefence.CreateUser";
                controlParams["KeyVoucherTemplate"] = "mps_timefence.VTid";
            }
            return cmd;
        }
    }
}

/*
 * Builds the parameterized SQL Server commands for a time bucket header table, mps_timebucket, and
 * its period rows in mps_timebucketd, which are linked to a header by TbId. Each protected factory
 * returns a new SqlCommand with no connection set, so the caller attaches a connection and fills
 * or binds the parameters. Insert, update and delete parameters carry source column names and row
 * versions, so a data adapter can run them against DataRows. New values come from the Current
 * version, while the key and the Ufts timestamp in WHERE clauses come from the Original version,
 * which gives an optimistic concurrency check. Another group of lookups steps through headers in
 * TbId order and can record control column names in a caller's Hashtable.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using SelsaRo.U8.WELNOREN.DAC;


namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
    /// <summary>
    /// Holds no state of its own; every method builds and returns an independent command, so two
    /// callers never share parameter values.
    /// </summary>
    public class SQLCTimeBucket : SqlCmdCollection
    {
        public SQLCTimeBucket() : base() { }

        

        /// <summary>
        /// Looks up a header's TbId from its code; an unknown code matches no row, so the result
        /// set is empty rather than holding a zero.
        /// </summary>
        protected SqlCommand _newGetIdByCode()
        {
            SqlCommand cmd = new SqlCommand("SELECT mps_timebucket.TbId FROM mps_timebucket where mps_timebucket.TbCode=@code");
            cmd.Parameters.Add(new SqlParameter("@code", SqlDbType.NVarChar, 30));
            return cmd;
        }
        protected SqlCommand _newIsIdExist()
        {
            SqlCommand sqlCommand = null;

            sqlCommand = new SqlCommand("select count(TbId) as cnt from mps_timebucket where TbId = @TbId");

            sqlCommand.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "ForecastVsId", DataRowVersion.Current, null));

            return sqlCommand;
        }

        protected SqlCommand _newDefaultSelectTimeBucket()
        {
            SqlCommand sqlCommand = null;

            // The text from CommonCMDParameters.WithNoLock1 is spliced between the table alias and
            // the WHERE clause, so it needs its own spacing to keep the SQL valid.
            sqlCommand = new SqlCommand("SELECT TbId AS TbId, TbCode AS TbCode, Description AS Description , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts ,VTid AS VTid, Ufts AS Ufts FROM mps_timebucket TimeBucket " + CommonCMDParameters.WithNoLock1 + " WHERE (TbId = @TbId)");

            // DataRowVersion.Default only matters when an adapter binds the parameter from a row;
            // for a plain read the caller assigns the value.
            sqlCommand.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "TbId", DataRowVersion.Default, null));

            return sqlCommand;
        }

        /// <summary>
        /// Ufts is left out of the column list because a SQL Server timestamp column is set by the
        /// server and cannot be given a value on insert.
        /// </summary>
        protected SqlCommand _newDefaultInsertTimeBucket()
        {
            SqlCommand sqlCommand = null;

            sqlCommand = new SqlCommand("INSERT INTO mps_timebucket(TbId, TbCode, Description , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount ,VTid ) values (@TbId, @TbCode, @Description, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount ,@VTid)");

            // TbId is not generated by the table here; the caller must supply a new id in the row,
            // or the insert carries whatever the row holds.
            sqlCommand.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "TbId", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new SqlParameter("@TbCode", SqlDbType.NVarChar, 4, ParameterDirection.Input, true, 0, 0, "TbCode", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, 0, 0, "Description", DataRowVersion.Current, null));

            // The statement names @CreateDate through @UpdCount, and this method never adds them
            // itself, so they must come from this call or the command fails for an undeclared
            // parameter.
            CommonCMDParameters.Add_ModifyLog(sqlCommand);

            sqlCommand.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "VTid", DataRowVersion.Current, null));


            return sqlCommand;
        }

        protected SqlCommand _newDefaultUpdateTimeBucket()
        {
            SqlCommand sqlCommand = null;

            // Rewrites every audit column, including the create fields, from the row, so the row
            // must still hold its original creation values. The Ufts match in WHERE makes the
            // statement affect zero rows if another writer changed the header after it was read.
            sqlCommand = new SqlCommand("UPDATE mps_timebucket SET TbCode = @TbCode, Description = @Description , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount , VTid=@VTid WHERE TbId = @TbId AND (Ufts = @Ufts)");

            sqlCommand.Parameters.Add(new SqlParameter("@TbCode", SqlDbType.NVarChar, 4, ParameterDirection.Input, true, 0, 0, "TbCode", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, 0, 0, "Description", DataRowVersion.Current, null));

            CommonCMDParameters.Add_ModifyLog(sqlCommand);

            sqlCommand.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "VTid", DataRowVersion.Current, null));

            // The key is bound to the Original version, so a row whose TbId was edited in memory
            // still updates the database record it was loaded from.
            sqlCommand.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "TbId", DataRowVersion.Original, null));
            // If Ufts were taken from the Current version instead, a refreshed timestamp could
            // hide a conflicting change; with a data adapter, zero affected rows raises a
            // concurrency exception.
            sqlCommand.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));

            return sqlCommand;
        }

        protected SqlCommand _newDefaultDeleteTimeBucket()
        {
            SqlCommand sqlCommand = null;

            // The same timestamp check applies here: a header changed since it was read is not
            // deleted and zero rows are reported.
            sqlCommand = new SqlCommand("DELETE FROM mps_timebucket WHERE (TbId = @TbId) AND (Ufts = @Ufts)");

            sqlCommand.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "TbId", DataRowVersion.Original, null));
            sqlCommand.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));

            return sqlCommand;
        }

        /// <summary>
        /// Fetches one period row by its own key; unlike the by-header query, no WithNoLock1 text
        /// is added here.
        /// </summary>
        protected SqlCommand _newDefaultSelectTimeBucketD()
        {
            SqlCommand sqlCommand = null;

            sqlCommand = new SqlCommand("SELECT TbDId AS TbDId, TbId AS TbId, SortSeq AS SortSeq, TbType AS TbType, Days AS Days, StartLoc AS StartLoc, Ufts AS Ufts FROM mps_timebucketd TimeBucketD WHERE (TbDId = @TbDId)");

            sqlCommand.Parameters.Add(new SqlParameter("@TbDId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "TbDId", DataRowVersion.Default, null));

            return sqlCommand;
        }

        protected SqlCommand _newSelectTimeBucketDByTbId()
        {
            SqlCommand sqlCommand = null;

            // Returns all period rows of one header. The SQL has no ORDER BY, so SortSeq is
            // returned for the caller to order the periods.
            sqlCommand = new SqlCommand("SELECT TbDId AS TbDId, TbId AS TbId, SortSeq AS SortSeq, TbType AS TbType, Days AS Days, " +
                        " StartLoc AS StartLoc, Ufts AS Ufts FROM mps_timebucketd TimeBucketD " + CommonCMDParameters.WithNoLock1 + " WHERE (TbId = @TbId)");

            sqlCommand.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "TbId", DataRowVersion.Default, null));

            return sqlCommand;
        }

        protected SqlCommand _newDefaultInsertTimeBucketD()
        {
            SqlCommand sqlCommand = null;

            // Like the header insert, this leaves Ufts out and takes both TbDId and the parent
            // TbId from the row. The parent header should exist first when rows for a new bucket
            // are saved.
            sqlCommand = new SqlCommand("INSERT INTO mps_timebucketd(TbDId, TbId, SortSeq, TbType, Days, StartLoc) values (@TbDId, @TbId, @SortSeq, @TbType, @Days, @StartLoc)");

            sqlCommand.Parameters.Add(new SqlParameter("@TbDId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "TbDId", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "TbId", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "SortSeq", DataRowVersion.Current, null));
            // TbType, Days and StartLoc are nullable and sized for tinyint and smallint, so values
            // above 255 or 32767 are rejected when the parameter value is converted.
            sqlCommand.Parameters.Add(new SqlParameter("@TbType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, 3, 0, "TbType", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new SqlParameter("@Days", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, 5, 0, "Days", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new SqlParameter("@StartLoc", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, 5, 0, "StartLoc", DataRowVersion.Current, null));


            return sqlCommand;
        }

        protected SqlCommand _newDefaultUpdateTimeBucketD()
        {
            SqlCommand sqlCommand = null;

            // TbId is set from the Current version, so an update can move a period row to another
            // header, while TbDId and Ufts from the Original version pick and guard the stored
            // row.
            sqlCommand = new SqlCommand("UPDATE mps_timebucketd SET TbId = @TbId, SortSeq = @SortSeq, TbType = @TbType, Days = @Days, StartLoc = @StartLoc WHERE TbDId = @TbDId AND (Ufts = @Ufts)");

            sqlCommand.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "TbId", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "SortSeq", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new SqlParameter("@TbType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, 3, 0, "TbType", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new SqlParameter("@Days", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, 5, 0, "Days", DataRowVersion.Current, null));
            sqlCommand.Parameters.Add(new SqlParameter("@StartLoc", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, 5, 0, "StartLoc", DataRowVersion.Current, null));

            sqlCommand.Parameters.Add(new SqlParameter("@TbDId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "TbDId", DataRowVersion.Original, null));
            sqlCommand.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));

            return sqlCommand;
        }

        protected SqlCommand _newDefaultDeleteTimeBucketD()
        {
            SqlCommand sqlCommand = null;

            // Deletes a single period row under the same timestamp guard; the header row is not
            // touched.
            sqlCommand = new SqlCommand("DELETE FROM mps_timebucketd WHERE (TbDId = @TbDId) AND (Ufts = @Ufts)");

            sqlCommand.Parameters.Add(new SqlParameter("@TbDId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "TbDId", DataRowVersion.Original, null));
            sqlCommand.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));

            return sqlCommand;
        }

        // The parameterless commands are the overloads below given no control table.
        protected SqlCommand _newFirstId()
        {
            // Passing null means the control-table step in the overload is skipped and only the
            // query is returned.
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
        /// These overloads build the navigation queries and also record in controlParams which
        /// columns hold the creating user and the template id; a null table is skipped.
        /// </summary>
        protected SqlCommand _newFirstId(Hashtable controlParams)
        {
            // Navigation reads TbId from mps_timebucket, so a bucket with no period rows is still
            // reached by first, previous, next or last.
            SqlCommand sqlCommand = new SqlCommand("SELECT min(TbId) FROM mps_timebucket");

            // The same two entries are written by each of the four navigation overloads, so a
            // later call overwrites them with identical values.
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "mps_timebucket.CreateUser";
                controlParams["KeyVoucherTemplate"] = "mps_timebucket.VTid";
            }

            return sqlCommand;
        }

        protected SqlCommand _newPrevId(Hashtable controlParams)
        {
            // Gives the nearest lower id: with ids 3, 7 and 12 and @TbId = 7 it returns 3; with
            // @TbId = 3 the aggregate has no rows to read and returns a single NULL.
            SqlCommand sqlCommand = new SqlCommand("SELECT max(TbId) FROM mps_timebucket WHERE TbId < @TbId");

            // The caller fills this with the current record's TbId before running the command; no
            // source column is bound.
            sqlCommand.Parameters.Add("@TbId", SqlDbType.Int, 10);

            if (controlParams != null)
            {
                controlParams["KeyUser"] = "mps_timebucket.CreateUser";
                controlParams["KeyVoucherTemplate"] = "mps_timebucket.VTid";
            }

            return sqlCommand;
        }

        protected SqlCommand _newNextId(Hashtable controlParams)
        {
            // Mirror of the previous lookup: with ids 3, 7 and 12 and @TbId = 7 it returns 12, and
            // from 12 it returns NULL, which marks the end.
            SqlCommand sqlCommand = new SqlCommand("SELECT min(TbId) FROM mps_timebucket WHERE TbId > @TbId");

            sqlCommand.Parameters.Add("@TbId", SqlDbType.Int, 10);

            if (controlParams != null)
            {
                controlParams["KeyUser"] = "mps_timebucket.CreateUser";
                controlParams["KeyVoucherTemplate"] = "mps_timebucket.VTid";
            }

            return sqlCommand;
        }

        protected SqlCommand _newLastId(Hashtable controlParams)
        {
            // With an empty table this returns NULL, as the first-id query does, so callers must
            // handle a missing id before using the result.
            SqlCommand sqlCommand = new SqlCommand("SELECT max(TbId) FROM mps_timebucket ");

            if (controlParams != null)
            {
                controlParams["KeyUser"] = "mps_timebucket.CreateUser";
                controlParams["KeyVoucherTemplate"] = "mps_timebucket.VTid";
            }

            return sqlCommand;
        }

    }
}

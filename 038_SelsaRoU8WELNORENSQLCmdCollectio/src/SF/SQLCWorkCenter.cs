/*
 * Builds SQL Server commands that read, insert, update and delete sfc_workcenter rows, plus a
 * lookup by code and a full listing. The insert, update and delete commands map each parameter to
 * a source column and a row version, which is the form a DataAdapter uses to copy values from a
 * DataRow. Update and delete guard the row with its Ufts rowversion, so they succeed only if the
 * row is unchanged. Insert and update leave the log columns and UpdCount to
 * CommonCMDParameters.Add_ModifyLog.
 */
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;


namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF
{
    /// <summary>
    /// 工作中心 数据库查询语句</summary>
    public class SQLCWorkCenter : SqlCmdCollection
    {
        #region 数据入口
        public SQLCWorkCenter()
        {
        }
        #endregion

        #region 工作中心基本操作语句
        protected SqlCommand _newDefaultSelectWorkCenter()
        {
            SqlCommand cmd = new SqlCommand("SELECT WcId as WcId,WcCode as WcCode,Description as Description, CalendarId as CalendarId,ProductLineFlag as ProductLineFlag,DeptCode as DeptCode , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " +
                "FROM sfc_workcenter where WcId = @WcId order by WcId");
            cmd.Parameters.Add(new SqlParameter("@WcId", System.Data.SqlDbType.Int, 10));
            return cmd;
        }

        protected SqlCommand _newDefaultInsertWorkCenter()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("INSERT INTO sfc_workcenter(WcId, WcCode, Description, CalendarId, ProductLineFlag, DeptCode , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount  ) values (@WcId, @WcCode, @Description, @CalendarId, @ProductLineFlag, @DeptCode , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount )");
            // The arguments are name, type, size, direction, nullability, precision, scale, source
            // column, row version and value. WcId is marked non-nullable and reads the row's
            // original version, while the other columns read the current one.
            cmd.Parameters.Add(new SqlParameter("@WcId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "WcId", DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@WcCode", SqlDbType.NVarChar, 8, ParameterDirection.Input, true, 0, 0, "WcCode", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, 0, 0, "Description", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@CalendarId", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "CalendarId", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ProductLineFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, 1, 0, "ProductLineFlag", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DeptCode", SqlDbType.NVarChar, 12, ParameterDirection.Input, true, 0, 0, "DeptCode", DataRowVersion.Current, null));
            // This method adds no parameter for the statement's Create/Modify log and UpdCount
            // placeholders, so the command relies on this call for them before it can run.
            CommonCMDParameters.Add_ModifyLog(cmd);
            return cmd;
        }

        protected SqlCommand _newDefaultUpdateWorkCenter()
        {
            SqlCommand cmd = null;
            // Besides the edited columns, the statement also overwrites CreateDate, CreateTime and
            // CreateUser with whatever the log parameters carry.
            cmd = new SqlCommand("UPDATE sfc_workcenter SET WcCode = @WcCode, Description = @Description, CalendarId = @CalendarId, ProductLineFlag = @ProductLineFlag, DeptCode = @DeptCode , CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount  WHERE WcId = @WcId AND Ufts = @Ufts");
            cmd.Parameters.Add(new SqlParameter("@WcCode", SqlDbType.NVarChar, 8, ParameterDirection.Input, true, 0, 0, "WcCode", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, 0, 0, "Description", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@CalendarId", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "CalendarId", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ProductLineFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, 1, 0, "ProductLineFlag", DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DeptCode", SqlDbType.NVarChar, 12, ParameterDirection.Input, true, 0, 0, "DeptCode", DataRowVersion.Current, null));

            // Parameters bind by name, so adding the key parameters after the log ones does not
            // affect the statement.
            CommonCMDParameters.Add_ModifyLog(cmd);
            cmd.Parameters.Add(new SqlParameter("@WcId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "WcId", DataRowVersion.Original, null));
            // Ufts takes the original rowversion read with the row. If another session changed the
            // row since then, Ufts no longer matches and zero rows are updated, which a
            // DataAdapter reports as a concurrency violation.
            cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));
            return cmd;
        }

        protected SqlCommand _newDefaultDeleteWorkCenter()
        {
            SqlCommand cmd = null;
            // Deletes only when both the key and the rowversion read earlier still match; a row
            // changed in the meantime stays in place and zero rows are affected.
            cmd = new SqlCommand("DELETE FROM sfc_workcenter WHERE (WcId = @WcId) AND (Ufts = @Ufts)");
            cmd.Parameters.Add(new SqlParameter("@WcId", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "WcId", DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, 0, 0, "Ufts", DataRowVersion.Original, null));
            return cmd;
        }

        #endregion

        #region 工作中心扩展查询语句

        protected SqlCommand _newGetIdByCode()
        {
            // Nothing here limits WcCode to one row, so a caller reading the first value gets
            // whichever row the server returns first; an unknown code returns no rows.
            SqlCommand sqlCmd = new SqlCommand(
                "SELECT WcId from sfc_workcenter where WcCode = @WcCode");
            sqlCmd.Parameters.Add(new SqlParameter("@WcCode", SqlDbType.NVarChar, 8));
            return sqlCmd;
        }

        protected SqlCommand _newSelectAll()
        {
            // Takes no parameters and returns every work center ordered by WcId, with the same
            // columns as the single-row select.
            SqlCommand cmd = new SqlCommand("SELECT WcId as WcId,WcCode as WcCode,Description as Description, CalendarId as CalendarId,ProductLineFlag as ProductLineFlag, DeptCode as DeptCode , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " +
                " FROM sfc_workcenter order by WcId");
            return cmd;
        }
        #endregion
    }
}

/*
 * Builds the SqlCommand objects that read and write rows of the mps_parameter table, each looked
 * up by PType. The four default commands are shaped for a DataAdapter: each parameter names its
 * source column and row version, so the adapter can fill values from a DataRow when it runs the
 * select, insert, update or delete. Update and delete match on the original PType and the Ufts
 * timestamp to detect concurrent changes. The two LstProDate commands read and write that single
 * column by PType alone. Every method returns a new command with no connection, so the caller must
 * attach a connection, and any transaction, before running it.
 */
#region

using SelsaRo.U8.WELNOREN.DAC;
using System;
using System.Data;
using System.Data.SqlClient;

#endregion

#region

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
    /// <summary>
    /// MPS 参数 SQL 命令集合
    /// </summary>
    public class SQLCMpsParameter : SqlCmdCollection
    {
        #region 默认查询 SqlCommand

        /// <summary>
        /// 默认查询 SqlCommand
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newDefaultSelectParameter()
        {
            // Reads the full parameter row, including PlanPeriod, PastDuePeriod and Ufts, which
            // the insert below does not write. Ufts is declared as a Timestamp in the update and
            // delete commands, and it must be loaded here so those commands can match on it later.
            SqlCommand c = null;
            c = new SqlCommand("SELECT PType, AnchorDate, Period,TbId, TfId, FVersionId,LstProjectId,LstProDate, " +
            " ReplaceFlag,DSType,PeggingFlag,PlanCodeId ,PlanPeriod,PastDuePeriod ,Ufts,MpsPlanCodeId,MrpPlanCodeId,SubstituteFlag,DefActiveFlag,TFPrioty,OpeningStock,PastDueProc,ShpConsmpFlag" +
            " FROM mps_parameter Parameter WHERE (PType = @PType)");
            // PType is not nullable and has no preset value, so the caller sets it before
            // execution. If no row has that PType, the command returns an empty result set rather
            // than failing.
            c.Parameters.Add(new SqlParameter("@PType", SqlDbType.TinyInt, 1, ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "PType", DataRowVersion.Default, null));
            return c;
        }

        #endregion

        #region 默认 Insert SqlCommand

        /// <summary>
        /// 默认 Insert SqlCommand
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newDefaultInsertParameter()
        {
            SqlCommand c = null;
            // The column list and the values list name the same twenty columns in the same order.
            // Ufts is left out because the server generates a timestamp value itself.
            c = new SqlCommand("INSERT INTO mps_parameter(PType, AnchorDate, Period, TbId, TfId, FVersionId," +
            "LstProjectId,LstProDate,ReplaceFlag,DSType,PeggingFlag,PlanCodeId,MpsPlanCodeId,MrpPlanCodeId,SubstituteFlag,DefActiveFlag,TFPrioty,OpeningStock,PastDueProc,ShpConsmpFlag) " +
            "values (@PType, @AnchorDate, @Period, @TbId, @TfId, @FVersionId, @LstProjectId, @LstProDate,@ReplaceFlag,@DSType,@PeggingFlag,@PlanCodeId,@MpsPlanCodeId,@MrpPlanCodeId,@SubstituteFlag,@DefActiveFlag,@TFPrioty,@OpeningStock,@PastDueProc,@ShpConsmpFlag)");
            // SqlClient binds parameters by name, so the order they are added here does not
            // matter, even where it differs from the SQL text (PlanCodeId before PeggingFlag).
            // Every parameter reads the row's Current version, which holds the values as edited
            // before the adapter inserts the row.
            c.Parameters.Add(new SqlParameter("@PType", SqlDbType.TinyInt, 1, ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "PType", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@AnchorDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "AnchorDate", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@Period", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "Period", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "TbId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "TfId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@FVersionId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FVersionId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@LstProjectId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LstProjectId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@LstProDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "LstProDate", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@ReplaceFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "ReplaceFlag", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@DSType", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DSType", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@PlanCodeId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PlanCodeId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@MpsPlanCodeId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MpsPlanCodeId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@MrpPlanCodeId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MrpPlanCodeId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@PeggingFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "PeggingFlag", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@SubstituteFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "SubstituteFlag", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@DefActiveFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "DefActiveFlag", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@TFPrioty", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "TFPrioty", DataRowVersion.Current, null));
           
            c.Parameters.Add(new SqlParameter("@OpeningStock", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "OpeningStock", DataRowVersion.Current, null));
           
            c.Parameters.Add(new SqlParameter("@PastDueProc", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "PastDueProc", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@ShpConsmpFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "ShpConsmpFlag", DataRowVersion.Current, null));
           
            return c;
        }

        #endregion

        #region 默认 Update SqlCommand

        /// <summary>
        /// 默认 Update SqlCommand
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newDefaultUpdateParameter()
        {
            SqlCommand c = null;
            // PType appears only in the WHERE clause, so this update never changes the key. The
            // Ufts match means a row that someone else modified after it was loaded is not touched
            // and zero rows are affected, which a DataAdapter reports as a concurrency violation.
            c = new SqlCommand("UPDATE mps_parameter SET AnchorDate = @AnchorDate, Period = @Period, TbId = @TbId, TfId = @TfId, " +
            " FVersionId = @FVersionId,ReplaceFlag=@ReplaceFlag,DSType=@DSType,PeggingFlag=@PeggingFlag,PlanCodeId=@PlanCodeId,MpsPlanCodeId=@MpsPlanCodeId,MrpPlanCodeId=@MrpPlanCodeId,SubstituteFlag=@SubstituteFlag,DefActiveFlag=@DefActiveFlag,TFPrioty=@TFPrioty,OpeningStock=@OpeningStock,PastDueProc=@PastDueProc,ShpConsmpFlag=@ShpConsmpFlag" +
            " WHERE PType = @PType and Ufts = @Ufts");
            c.Parameters.Add(new SqlParameter("@AnchorDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "AnchorDate", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@Period", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "Period", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "TbId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "TfId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@FVersionId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FVersionId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@LstProjectId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LstProjectId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@LstProDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "LstProDate", DataRowVersion.Current, null));
            // PType and Ufts take the Original row version, so the WHERE clause targets the row as
            // it was read even if the in-memory row has since been edited. The SET values come
            // from the Current version.
            c.Parameters.Add(new SqlParameter("@PType", SqlDbType.TinyInt, 1, ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "PType", DataRowVersion.Original, null));
            c.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", DataRowVersion.Original, null));
            c.Parameters.Add(new SqlParameter("@ReplaceFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "ReplaceFlag", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@DSType", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DSType", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@PlanCodeId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PlanCodeId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@MpsPlanCodeId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MpsPlanCodeId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@MrpPlanCodeId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MrpPlanCodeId", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@PeggingFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "PeggingFlag", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@SubstituteFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "SubstituteFlag", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@DefActiveFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "DefActiveFlag", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@TFPrioty", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "TFPrioty", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@OpeningStock", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "OpeningStock", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@PastDueProc", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "PastDueProc", DataRowVersion.Current, null));
            c.Parameters.Add(new SqlParameter("@ShpConsmpFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((byte)(3)), ((byte)(0)), "ShpConsmpFlag", DataRowVersion.Current, null));
            return c;
        }

        #endregion

        #region 默认 Delete SqlCommand

        /// <summary>
        /// 默认 Delete SqlCommand
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newDefaultDeleteParameter()
        {
            SqlCommand c = null;
            // Deletes only when both the original PType and the original Ufts still match. If the
            // row was changed or already removed, zero rows are affected.
            c = new SqlCommand("DELETE FROM mps_parameter WHERE (PType = @PType) AND (Ufts = @Ufts)");
            c.Parameters.Add(new SqlParameter("@PType", SqlDbType.TinyInt, 1, ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "PType", DataRowVersion.Original, null));
            c.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Ufts", DataRowVersion.Original, null));
            return c;
        }

        #endregion

        #region 数据操作

        /// <summary>
        /// 取最后汇总时间
        /// </summary>
        protected SqlCommand _newGetLstProDate()
        {
            SqlCommand c = null;
            // Reads only LstProDate for one PType, and the alias keeps the result column named
            // LstProDate. If no row matches, the result is empty.
            c = new SqlCommand("SELECT LstProDate AS LstProDate FROM mps_parameter Parameter WHERE (PType = @PType)");
            // The Original row version matters only when a DataAdapter fills the value from a
            // DataRow. When the command is run directly, the caller sets Value.
            c.Parameters.Add(new SqlParameter("@PType", SqlDbType.TinyInt, 1, ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "PType", DataRowVersion.Original, null));
            return c;
        }
        /// <summary>
        /// 设置最后汇总时间
        /// </summary>
        protected SqlCommand _newSetLstProDate()
        {
            SqlCommand c = null;
            // Writes LstProDate for every row with the given PType, without the Ufts check the
            // default update uses, so it applies even if the row changed after it was read. The
            // server still assigns a new timestamp on the write.
            c = new SqlCommand("Update mps_parameter Set LstProDate=@LstProDate WHERE (PType = @PType)");
            c.Parameters.Add(new SqlParameter("@PType", SqlDbType.TinyInt, 1, ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "PType", DataRowVersion.Original, null));
            // LstProDate is nullable and has no preset value, so the caller sets it alongside
            // PType.
            c.Parameters.Add(new SqlParameter("@LstProDate", SqlDbType.DateTime, 8, ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "LstProDate", DataRowVersion.Current, null));
            return c;
        }
        #endregion
    }
}
#endregion

/*
 * Builds parameterized SQL Server commands that read and write resources in sfc_resource, their
 * rows per work center in sfc_resqty and the dated exceptions in sfc_resexception, plus a set of
 * single-value lookups. Each protected method creates a new SqlCommand with no connection or
 * transaction attached, so the caller must attach those and, for the lookups, fill in parameter
 * values before executing. The insert, update and delete commands bind parameters to DataRow
 * columns by source column and row version, which suits a data adapter: new values come from the
 * Current version, while keys and Ufts come from the Original version. Updates and deletes match
 * on both key and Ufts, so a row saved by someone else since it was read is left untouched. The
 * methods share no state; some pass the command to CommonCMDParameters helpers at the point where
 * the audit and Define columns fall.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF
{
    /// <summary>
    /// Inherits from SqlCmdCollection without using the override keyword anywhere. Every method
    /// returns a fresh command on each call, so two callers never share parameter values.
    /// </summary>
    public class SQLCResource : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
    {

	    /// <summary>
	    /// Empty constructor; the class declares no fields, so there is nothing to set up.
	    /// </summary>
	    public SQLCResource()
		{
        }

        protected SqlCommand _newDefaultSelectResource()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("SELECT ResId AS ResId, ResCode AS ResCode, Description AS Description, ResType AS ResType, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " + 
" , VTid AS VTid, BaseType AS BaseType, FeeType AS FeeType, Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16  FROM sfc_resource Resource WHERE (ResId = @ResId)");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", System.Data.DataRowVersion.Default, null));
            return DefaultCmd;
        }

        /// <summary>
        /// Inserts one resource row using the Current version of each bound column. Ufts is left
        /// out of the column list; elsewhere it is bound as SqlDbType.Timestamp, a column type
        /// whose value SQL Server sets itself and which cannot be inserted explicitly. ResId is
        /// supplied by the caller rather than generated by this statement.
        /// </summary>
        protected SqlCommand _newDefaultInsertResource()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("INSERT INTO sfc_resource(ResId, ResCode, Description, ResType, CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount " + 
" , VTid, BaseType, FeeType, Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 " + 
" ) values (@ResId, @ResCode, @Description, @ResType, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount " + 
" , @VTid, @BaseType, @FeeType, @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 )");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", System.Data.DataRowVersion.Current, null));
            // ResCode is the one required text column, sized NVarChar(6), the same size
            // _newGetIdByCode uses for its @Code lookup.
            DefaultCmd.Parameters.Add(new SqlParameter("@ResCode", System.Data.SqlDbType.NVarChar, 6, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ResCode", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", System.Data.DataRowVersion.Current, null));
            // TinyInt holds 0 to 255; ResType, BaseType and FeeType all use this nullable shape.
            DefaultCmd.Parameters.Add(new SqlParameter("@ResType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "ResType", System.Data.DataRowVersion.Current, null));
            // The SQL text lists CreateDate through UpdCount next, and this method adds none of
            // those parameters itself; this helper call stands at that point in column order, and
            // the update builder makes the same call.
            CommonCMDParameters.Add_ModifyLog(DefaultCmd);
            DefaultCmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@BaseType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "BaseType", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@FeeType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "FeeType", System.Data.DataRowVersion.Current, null));
            // Likewise @Define1 through @Define16 are not added directly here. SqlClient ties
            // values to the SQL text by parameter name, not position, so the helper's place among
            // the other Add calls does not change the binding.
            CommonCMDParameters.Add_Define_Head(DefaultCmd);
            return DefaultCmd;
        }

        /// <summary>
        /// Updates every non-key column, CreateDate and CreateUser included, of the row whose ResId
        /// and Ufts still equal the values originally read. If another user has saved the row
        /// since, its Ufts differs, no row matches, and zero rows are affected, which a DataAdapter
        /// reports as a DBConcurrencyException. ResId is never in the SET list, so this command
        /// cannot change a resource's id.
        /// </summary>
        protected SqlCommand _newDefaultUpdateResource()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("UPDATE sfc_resource SET ResCode = @ResCode, Description = @Description, ResType = @ResType, CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount " + 
" , VTid = @VTid, BaseType = @BaseType, FeeType = @FeeType, Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16  WHERE (ResId = @ResId) AND (Ufts = @Ufts)");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@ResCode", System.Data.SqlDbType.NVarChar, 6, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ResCode", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@ResType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "ResType", System.Data.DataRowVersion.Current, null));
            // Called for @CreateDate through @UpdCount in the SET list, as in the insert builder.
            CommonCMDParameters.Add_ModifyLog(DefaultCmd);
            DefaultCmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
            // ResId and Ufts use DataRowVersion.Original so the WHERE clause finds the row as it
            // was read, even if the DataRow's current values were edited. Their position in the
            // middle of the list is harmless because binding is by name.
            DefaultCmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", System.Data.DataRowVersion.Original, null));
            // With a null original Ufts, the test Ufts = @Ufts is true for no row, so nothing is
            // updated.
            DefaultCmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@BaseType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "BaseType", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@FeeType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "FeeType", System.Data.DataRowVersion.Current, null));
            // Called for @Define1 through @Define16 at the end of the SET list, as in the insert
            // builder.
            CommonCMDParameters.Add_Define_Head(DefaultCmd);
            return DefaultCmd;
        }

        /// <summary>
        /// Deletes by original ResId and Ufts, so a row changed since it was read survives and zero
        /// rows are reported. Only sfc_resource is touched; this command removes none of the
        /// resource's sfc_resqty or sfc_resexception rows.
        /// </summary>
        protected SqlCommand _newDefaultDeleteResource()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("DELETE FROM sfc_resource WHERE (ResId = @ResId) AND (Ufts = @Ufts)");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", System.Data.DataRowVersion.Original, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            return DefaultCmd;
        }

        /// <summary>
        /// Reads every sfc_resqty row for one resource, one per work center it is linked to, so
        /// unlike the resource select this can return many rows. Ufts is read for the concurrency
        /// checks of the update and delete below, and the Define columns here are Define22 to
        /// Define37, not the Define1 to Define16 of sfc_resource.
        /// </summary>
        protected SqlCommand _newDefaultSelectResQty()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("SELECT WcResId AS WcResId, ResId AS ResId, WcId AS WcId, Qty AS Qty, KeyFlag AS KeyFlag, CrpFlag AS CrpFlag, Ufts AS Ufts, UseRate AS UseRate, EffRate AS EffRate, FiniteScheduleRel AS FiniteScheduleRel, OverRate AS OverRate " +
" , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37  FROM sfc_resqty ResQty WHERE (ResId = @ResId)");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", System.Data.DataRowVersion.Default, null));
            return DefaultCmd;
        }

        /// <summary>
        /// Inserts one work-center row; WcResId is supplied rather than generated, and both it and
        /// ResId are required. Ufts is again omitted because the server stamps it.
        /// </summary>
        protected SqlCommand _newDefaultInsertResQty()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("INSERT INTO sfc_resqty(WcResId, ResId, WcId, Qty, KeyFlag, CrpFlag, UseRate, EffRate, FiniteScheduleRel, OverRate " +
" , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 " +
" ) values (@WcResId, @ResId, @WcId, @Qty, @KeyFlag, @CrpFlag, @UseRate, @EffRate, @FiniteScheduleRel, @OverRate " +
" , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 )");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@WcResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "WcResId", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@WcId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "WcId", System.Data.DataRowVersion.Current, null));
            // Decimal(28,6) allows up to 22 digits before the point and 6 after; for example
            // 1234.567891 uses all six decimal places.
            DefaultCmd.Parameters.Add(new SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null));
            // Bit parameters take true or false and here may be null; KeyFlag, CrpFlag and
            // FiniteScheduleRel share this form.
            DefaultCmd.Parameters.Add(new SqlParameter("@KeyFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "KeyFlag", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@CrpFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "CrpFlag", System.Data.DataRowVersion.Current, null));
            // Decimal(6,3) allows at most 3 digits before the point and 3 after, so the largest
            // value is 999.999; UseRate, EffRate and OverRate share it.
            DefaultCmd.Parameters.Add(new SqlParameter("@UseRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(3)), "UseRate", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@EffRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(3)), "EffRate", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@FiniteScheduleRel", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "FiniteScheduleRel", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@OverRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(3)), "OverRate", System.Data.DataRowVersion.Current, null));
            // Called where Define22 to Define37 fall in the column list; this is the detail
            // helper, not the header one used for sfc_resource.
            CommonCMDParameters.Add_Define_Detail(DefaultCmd);
            return DefaultCmd;
        }

        /// <summary>
        /// Matches on original WcResId and Ufts. Unlike the resource update, ResId is in the SET
        /// list and comes from the Current version, so this command can move a work-center row to a
        /// different resource.
        /// </summary>
        protected SqlCommand _newDefaultUpdateResQty()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("UPDATE sfc_resqty SET ResId = @ResId, WcId = @WcId, Qty = @Qty, KeyFlag = @KeyFlag, CrpFlag = @CrpFlag, UseRate = @UseRate, EffRate = @EffRate, FiniteScheduleRel = @FiniteScheduleRel, OverRate = @OverRate " +
" , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37  WHERE (WcResId = @WcResId) AND (Ufts = @Ufts)");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@WcId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "WcId", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@KeyFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "KeyFlag", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@CrpFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "CrpFlag", System.Data.DataRowVersion.Current, null));
            // Key and Ufts come from the Original version so edits to the row's current values do
            // not change which database row is targeted.
            DefaultCmd.Parameters.Add(new SqlParameter("@WcResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "WcResId", System.Data.DataRowVersion.Original, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@UseRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(3)), "UseRate", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@EffRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(3)), "EffRate", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@FiniteScheduleRel", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "FiniteScheduleRel", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@OverRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(3)), "OverRate", System.Data.DataRowVersion.Current, null));
            // Same detail helper as the insert, for Define22 to Define37 in the SET list.
            CommonCMDParameters.Add_Define_Detail(DefaultCmd);
            return DefaultCmd;
        }

        /// <summary>
        /// Removes one sfc_resqty row by original WcResId and Ufts. Any sfc_resexception rows that
        /// refer to that WcResId are not removed by this command.
        /// </summary>
        protected SqlCommand _newDefaultDeleteResQty()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("DELETE FROM sfc_resqty WHERE (WcResId = @WcResId) AND (Ufts = @Ufts)");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@WcResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "WcResId", System.Data.DataRowVersion.Original, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            return DefaultCmd;
        }

        /// <summary>
        /// Collects the exceptions of every work-center row of one resource by joining
        /// sfc_resexception to sfc_resqty on WcResId and filtering on sfc_resqty.ResId. The join is
        /// inner, so work-center rows without exceptions add nothing: a resource with two
        /// sfc_resqty rows holding 3 and 0 exceptions returns 3 rows. Columns are table-qualified
        /// because both tables carry WcResId and Ufts.
        /// </summary>
        protected SqlCommand _newSelectResException_All()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("SELECT sfc_resexception.ExceptionId AS ExceptionId, sfc_resexception.WcResId AS WcResId, sfc_resexception.StartDate AS StartDate, sfc_resexception.EndDate AS EndDate, sfc_resexception.WorkHour AS WorkHour, sfc_resexception.ResQty AS ResQty, sfc_resexception.Ufts AS Ufts,sfc_resexception.VTid AS VTid FROM sfc_resexception, sfc_resqty WHERE (sfc_resqty.ResId = @ResId) AND (sfc_resexception.WcResId = sfc_resqty.WcResId)");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", System.Data.DataRowVersion.Default, null));
            return DefaultCmd;
        }

        /// <summary>
        /// Reads one exception by ExceptionId, with Ufts for the concurrency check of the update
        /// and delete below.
        /// </summary>
        protected SqlCommand _newDefaultSelectResException()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("SELECT ExceptionId AS ExceptionId, WcResId AS WcResId, StartDate AS StartDate, EndDate AS EndDate, WorkHour AS WorkHour, ResQty AS ResQty, Ufts AS Ufts, VTid AS VTid FROM sfc_resexception ResException WHERE (ExceptionId = @ExceptionId)");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@ExceptionId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ExceptionId", System.Data.DataRowVersion.Default, null));
            return DefaultCmd;
        }

        /// <summary>
        /// Inserts an exception; ExceptionId and WcResId are required and supplied by the caller,
        /// and Ufts is omitted because the server sets it.
        /// </summary>
        protected SqlCommand _newDefaultInsertResException()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("INSERT INTO sfc_resexception(ExceptionId, WcResId, StartDate, EndDate, WorkHour, ResQty, VTid) values (@ExceptionId, @WcResId, @StartDate, @EndDate, @WorkHour, @ResQty, @VTid)");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@ExceptionId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ExceptionId", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@WcResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "WcResId", System.Data.DataRowVersion.Current, null));
            // Precision 23 and scale 3 match a SQL Server datetime, which keeps three decimal
            // places of seconds; StartDate and EndDate share this shape and may be null.
            DefaultCmd.Parameters.Add(new SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EndDate", System.Data.DataRowVersion.Current, null));
            // WorkHour is Decimal(22,4): up to 18 digits before the point and 4 after, so 7.25
            // hours is held as 7.2500.
            DefaultCmd.Parameters.Add(new SqlParameter("@WorkHour", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(22)), ((System.Byte)(4)), "WorkHour", System.Data.DataRowVersion.Current, null));
            // ResQty uses the same Decimal(28,6) shape as Qty in sfc_resqty.
            DefaultCmd.Parameters.Add(new SqlParameter("@ResQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "ResQty", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
            return DefaultCmd;
        }

        /// <summary>
        /// Updates all data columns, WcResId included, of the exception whose original ExceptionId
        /// and Ufts still match. A stale Ufts leaves zero rows affected.
        /// </summary>
        protected SqlCommand _newDefaultUpdateResException()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("UPDATE sfc_resexception SET WcResId = @WcResId, StartDate = @StartDate, EndDate = @EndDate, WorkHour = @WorkHour, ResQty = @ResQty, VTid = @VTid WHERE (ExceptionId = @ExceptionId) AND (Ufts = @Ufts)");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@WcResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "WcResId", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "EndDate", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@WorkHour", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(22)), ((System.Byte)(4)), "WorkHour", System.Data.DataRowVersion.Current, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@ResQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "ResQty", System.Data.DataRowVersion.Current, null));
            // Original versions keep the WHERE clause pointed at the row as it was read.
            DefaultCmd.Parameters.Add(new SqlParameter("@ExceptionId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ExceptionId", System.Data.DataRowVersion.Original, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            // VTid is added after the key parameters; since binding is by name, this order has no
            // effect.
            DefaultCmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
            return DefaultCmd;
        }

        /// <summary>
        /// Deletes one exception by original ExceptionId and Ufts, so an exception changed since it
        /// was read is not deleted.
        /// </summary>
        protected SqlCommand _newDefaultDeleteResException()
        {
            SqlCommand DefaultCmd = null;
            //Generate basic SQL statement
            DefaultCmd = new SqlCommand("DELETE FROM sfc_resexception WHERE (ExceptionId = @ExceptionId) AND (Ufts = @Ufts)");

            //Generate parameters
            DefaultCmd.Parameters.Add(new SqlParameter("@ExceptionId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ExceptionId", System.Data.DataRowVersion.Original, null));
            DefaultCmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
            return DefaultCmd;
        }


        /// <summary>
        /// Smallest ResId, the first record in id order. On an empty table, MIN returns one row
        /// holding NULL rather than no row.
        /// </summary>
        protected SqlCommand _newFirstResId()
        {
            return new SqlCommand("SELECT min(ResId) FROM sfc_resource");
        }

        protected SqlCommand _newPrevResId()
        {
            SqlCommand cmd = new SqlCommand("SELECT max(ResId) FROM sfc_resource WHERE ResId < @CurrentId" );
            // @CurrentId is added without a value, so the caller must set it. The id need not
            // exist: with the same ids, @CurrentId = 8 also yields 7.
            cmd.Parameters.Add(new SqlParameter("@CurrentId",System.Data.SqlDbType.Int,10));
            return cmd;
        }

        protected SqlCommand _newNextResId()
        {
            SqlCommand cmd = new SqlCommand("SELECT min(ResId) FROM sfc_resource WHERE ResId > @CurrentId" );
            cmd.Parameters.Add(new SqlParameter("@CurrentId",System.Data.SqlDbType.Int,10));
            return cmd;
        }

        /// <summary>
        /// Largest ResId; NULL on an empty table, so first and last are both NULL there.
        /// </summary>
        protected SqlCommand _newLastResId()
        {
            return new SqlCommand("SELECT max(ResId) FROM sfc_resource ");
        }

        protected SqlCommand _newGetIdByCode()
        {
            SqlCommand cmd = new SqlCommand("SELECT ResId  FROM sfc_resource WHERE ResCode = @Code " );
            cmd.Parameters.Add(new SqlParameter("@Code",System.Data.SqlDbType.NVarChar,6));
            return cmd;
        }

        /// <summary>
        /// Finds the sfc_resqty row that links a resource to a work center. Both parameters must be
        /// set, and no row comes back if the pair is not linked.
        /// </summary>
        protected SqlCommand _newGetResQtyIdByResIdWcId()
        {
            SqlCommand cmd = new SqlCommand("SELECT WcResId  FROM sfc_resqty WHERE ResId = @ResId and WcId = @WcId " );
            cmd.Parameters.Add(new SqlParameter("@ResId",System.Data.SqlDbType.Int,4));
            cmd.Parameters.Add(new SqlParameter("@WcId",System.Data.SqlDbType.Int,4));
            return cmd;
        }

        protected SqlCommand _newGetMaxWorkHourByWcId()
        {
            SqlCommand cmd = new SqlCommand("SELECT max(c.WkHours) FROM bas_calendardetail c,sfc_workcenter w WHERE c.CalendarId = w.CalendarId and w.WcId = @WcId and c.CalDate between @sDate and @eDate " );
            cmd.Parameters.Add(new SqlParameter("@WcId",System.Data.SqlDbType.Int,4));
            cmd.Parameters.Add(new SqlParameter("@sDate",System.Data.SqlDbType.DateTime,8));
            cmd.Parameters.Add(new SqlParameter("@eDate",System.Data.SqlDbType.DateTime,8));
            return cmd;
        }

        /// <summary>
        /// Same join and range as the maximum query, returning the lowest WkHours instead; days of
        /// 8, 8 and 4 hours give 4 here and 8 from the maximum query.
        /// </summary>
        protected SqlCommand _newGetMinWorkHourByWcId()
        {
            SqlCommand cmd = new SqlCommand("SELECT min(c.WkHours) FROM bas_calendardetail c,sfc_workcenter w WHERE c.CalendarId = w.CalendarId and w.WcId = @WcId and c.CalDate between @sDate and @eDate " );
            cmd.Parameters.Add(new SqlParameter("@WcId",System.Data.SqlDbType.Int,4));
            cmd.Parameters.Add(new SqlParameter("@sDate",System.Data.SqlDbType.DateTime,8));
            cmd.Parameters.Add(new SqlParameter("@eDate",System.Data.SqlDbType.DateTime,8));
            return cmd;
        }

        /// <summary>
        /// Returns the CrpFlag bit for a resource and work-center pair. No row means the pair is
        /// not linked, which is different from a row whose flag is false or NULL.
        /// </summary>
        protected SqlCommand _newIsCrpResByResIdWcId()
        {
            SqlCommand cmd = new SqlCommand("SELECT CrpFlag  FROM sfc_resqty WHERE ResId = @ResId and WcId = @WcId " );
            cmd.Parameters.Add(new SqlParameter("@ResId",System.Data.SqlDbType.Int,4));
            cmd.Parameters.Add(new SqlParameter("@WcId",System.Data.SqlDbType.Int,4));
            return cmd;
        }

        /// <summary>
        /// COUNT always returns exactly one row, so an absent id gives 0 rather than NULL; any
        /// value above 0 means at least one row has that ResId.
        /// </summary>
        protected SqlCommand _newIsIdExist()
        {
            SqlCommand cmd = new SqlCommand("SELECT Count(ResId) FROM sfc_resource WHERE ResId = @ResId " );
            cmd.Parameters.Add(new SqlParameter("@ResId",System.Data.SqlDbType.Int,4));
            return cmd;
        }

        /// <summary>
        /// Same query as the parameterless form. When a Hashtable is given, this also sets its
        /// KeyUser entry to sfc_resource.CreateUser, replacing any earlier value for that key; a
        /// null table is skipped. The command itself does not change either way.
        /// </summary>
        protected SqlCommand _newFirstResId(Hashtable controlParams)
        {
            SqlCommand cmd = new SqlCommand("SELECT min(ResId) FROM sfc_resource");
            if( controlParams!=null) controlParams["KeyUser"]="sfc_resource.CreateUser";
            return cmd;
        }

        protected SqlCommand _newPrevResId(Hashtable controlParams)
        {
            SqlCommand cmd = new SqlCommand("SELECT max(ResId) FROM sfc_resource WHERE ResId < @CurrentId" );
            cmd.Parameters.Add(new SqlParameter("@CurrentId",System.Data.SqlDbType.Int,10));
            if( controlParams!=null) controlParams["KeyUser"]="sfc_resource.CreateUser";
            return cmd;
        }

        protected SqlCommand _newNextResId(Hashtable controlParams)
        {
            SqlCommand cmd = new SqlCommand("SELECT min(ResId) FROM sfc_resource WHERE ResId > @CurrentId" );
            cmd.Parameters.Add(new SqlParameter("@CurrentId",System.Data.SqlDbType.Int,10));
            if( controlParams!=null) controlParams["KeyUser"]="sfc_resource.CreateUser";
            return cmd;
        }

        /// <summary>
        /// Last-id lookup plus the KeyUser entry; a null Hashtable leaves just the plain MAX query.
        /// </summary>
        protected SqlCommand _newLastResId(Hashtable controlParams)
        {
            SqlCommand cmd = new SqlCommand("SELECT max(ResId) FROM sfc_resource ");
            if( controlParams!=null) controlParams["KeyUser"]="sfc_resource.CreateUser";
            return cmd;
        }
    }
}

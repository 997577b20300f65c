/*
 * Builds SQL Server commands for the sfc_operation, sfc_operationres and sfc_operationinsp tables,
 * plus a few lookups that read sfc_resqty and a routing-detail join. Each protected method returns
 * a new SqlCommand with its text and typed parameters, but with no connection and no parameter
 * values, so the caller must attach a connection, set or map the values, and then execute it. The
 * navigation and lookup commands expect values set by hand. The Default select, insert, update and
 * delete sets bind each parameter to a source column and a DataRowVersion, which is what a
 * DataAdapter uses to copy DataRow changes to the database. The update and delete commands match
 * on the original key and the original Ufts, so a row that was changed after it was read is not
 * matched.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF
{
	/// <summary>
	/// The class has no fields. Every member is a factory that builds a new command on each call,
	/// so two callers never share parameter objects, and a caller may change or dispose what it
	/// gets without affecting later calls.
	/// </summary>
	public class SQLCOperation : SqlCmdCollection
	{
        /// <summary>
        /// Does no setup of its own; the base class's parameterless constructor runs before this
        /// empty body.
        /// </summary>
        public SQLCOperation()
        {
        }

        /// <summary>
        /// MIN over the whole table returns exactly one row. On an empty table that row holds NULL
        /// rather than the row being absent, so ExecuteScalar yields DBNull.Value, not null, and
        /// callers must test for that before converting to int.
        /// </summary>
        protected SqlCommand _newFirstOperationId()
        {
            SqlCommand comm = new SqlCommand("SELECT min(OperationId) FROM sfc_operation");

            return comm;
        }

        protected SqlCommand _newPrevOperationId()
        {
            SqlCommand comm = new SqlCommand("SELECT max(OperationId) FROM sfc_operation WHERE OperationId < @CurrentId");

            // The parameter is created without a value; the caller must set @CurrentId before
            // executing, or the server rejects the command for the missing parameter value.
            comm.Parameters.Add(new SqlParameter("@CurrentId", System.Data.SqlDbType.Int, 10));

            return comm;
        }

        protected SqlCommand _newNextOperationId()
        {
            SqlCommand comm = new SqlCommand("SELECT min(OperationId) FROM sfc_operation WHERE OperationId > @CurrentId");

            comm.Parameters.Add(new SqlParameter("@CurrentId", System.Data.SqlDbType.Int, 10));

            return comm;
        }

        /// <summary>
        /// MAX over the whole table; like the first-id query, an empty table yields a single NULL,
        /// not an empty result.
        /// </summary>
        protected SqlCommand _newLastOperationId()
        {
            SqlCommand comm = new SqlCommand("SELECT max(OperationId) FROM sfc_operation");

            return comm;
        }

        /// <summary>
        /// Returns one row per operation whose OpCode equals the parameter, and no rows when
        /// nothing matches. The text itself does not limit the result to one row.
        /// </summary>
        protected SqlCommand _newGetIdByCode()
        {
            SqlCommand comm = new SqlCommand("select OperationId from sfc_operation where OpCode  = @OpCode");

            // SqlParameter truncates string values longer than Size, so a code longer than 10
            // characters is compared by its first 10 characters only.
            comm.Parameters.Add(new SqlParameter("@OpCode", System.Data.SqlDbType.NVarChar, 10));
            return comm;
        }

        /// <summary>
        /// Same lookup keyed on Description. The = comparison follows the database collation for
        /// case and ignores trailing spaces, as SQL Server equality on strings does.
        /// </summary>
        protected SqlCommand _newGetIdByDescription()
        {
            SqlCommand comm = new SqlCommand("select OperationId from sfc_operation where Description = @Desc");

            // A description longer than 60 characters is truncated to 60 before it is compared.
            comm.Parameters.Add(new SqlParameter("@Desc", System.Data.SqlDbType.NVarChar, 60));
            return comm;
        }
        protected SqlCommand _newGetCrpFlagByWcIdResId()
        {
            SqlCommand comm = new SqlCommand("select CrpFlag from sfc_resqty where WcId  = @WcId and ResId = @ResId ");

            comm.Parameters.Add(new SqlParameter("@WcId", System.Data.SqlDbType.Int, 10));
            comm.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 10));
            return comm;
        }
        protected SqlCommand _newGetLaborHrbyId()
        {
            // Each resource line's BaseQtyN / BaseQtyD is rounded to 4 places before summing. For
            // example, three lines of 1/3 each give 0.3333 * 3 = 0.9999, not 1. A line with
            // BaseQtyD of 0 makes SQL Server raise a divide-by-zero error for the whole query.
            SqlCommand comm = new SqlCommand("select o.OpCode,OpName=h.Description,WCCode=w.WcCode,DeptCode=w.DeptCode,LaborHr=sum(round(d.BaseQtyN / d.BaseQtyD,4)) from sfc_proutingdetail h inner join sfc_proutingdres d on h.PRoutingDId = d.PRoutingDId left outer join sfc_operation o on h.OperationId = o.OperationId inner join sfc_workcenter w on h.WcId = w.WcId inner join sfc_resource r on r.ResId =d.ResId and r.ResType = 1 where h.PRoutingId = @PRoutingId group by o.OpCode,h.Description,w.WcCode,w.DeptCode ");

            // The routing id is the only input; the caller sets it before executing.
            comm.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 10));
            return comm;
        }
        /// <summary>
        /// COUNT always returns exactly one row: 0 when the id is absent, otherwise the number of
        /// rows with that id. Existence is therefore tested by the count being greater than 0,
        /// never by whether a row came back.
        /// </summary>
        protected SqlCommand _newIsIdExist()
        {
            SqlCommand comm = new SqlCommand("select count(OperationId) from sfc_operation where OperationId = @OperationId");

            comm.Parameters.Add(new SqlParameter("@OperationId", System.Data.SqlDbType.Int, 10));
            return comm;
        }
        /// <summary>
        /// Reaches the inspection settings through the operation row: the comma join with its WHERE
        /// condition acts as an inner join on OperationInspId. The result is empty when the
        /// operation does not exist or when its OperationInspId matches no sfc_operationinsp row.
        /// The columns are the same as in _newDefaultSelectOperationInsp, so both results can fill
        /// the same table shape.
        /// </summary>
        protected SqlCommand _newSelectOperationInsp_All()
        {
            SqlCommand comm = new SqlCommand("SELECT OperationInsp.OperationInspId AS OperationInspId, OperationInsp.QTMethod AS QTMethod, OperationInsp.DtMethod AS DtMethod, OperationInsp.DtRate AS DtRate, OperationInsp.DtNum AS DtNum, OperationInsp.DtStyle AS DtStyle, OperationInsp.QcProjectId AS QcProjectId, OperationInsp.QtLevel AS QtLevel, OperationInsp.AqlVal AS AqlVal, OperationInsp.Ufts AS Ufts, OperationInsp.VTid AS VTid, OperationInsp.OpTransType AS OpTransType, OperationInsp.CruleCode AS CruleCode, OperationInsp.ItestRule AS ItestRule FROM sfc_operationinsp OperationInsp , sfc_operation Operation WHERE (OperationInsp.OperationInspId = Operation.OperationInspId) and (Operation.OperationId = @OperationId)");

            comm.Parameters.Add(new SqlParameter("@OperationId", System.Data.SqlDbType.Int, 10));
            return comm;
        }
        /// <summary>
        /// Returns every resource line of one operation, ordered by SortSeq. The column list
        /// matches _newDefaultSelectOperationRes, so rows read either way line up with the insert
        /// and update commands for the same table.
        /// </summary>
        protected SqlCommand _newSelectOperationRes_All()
        {
            SqlCommand comm = new SqlCommand("SELECT OperationResId AS OperationResId, OperationId AS OperationId, SortSeq AS SortSeq, ResId AS ResId, BaseType AS BaseType, BaseQtyN AS BaseQtyN, BaseQtyD AS BaseQtyD, PlanFlag AS PlanFlag, ResActivity AS ResActivity, Ufts AS Ufts, VTid AS VTid, ResQty AS ResQty, EffRate AS EffRate, FeeType AS FeeType FROM sfc_operationres OperationRes WHERE (OperationId = @OperationId) ORDER BY SortSeq");

            comm.Parameters.Add(new SqlParameter("@OperationId", System.Data.SqlDbType.Int, 10));
            return comm;
        }
        /// <summary>
        /// Reads one operation row by id. The Define22 to Define37 columns are listed one by one,
        /// so this list, the insert list and the update SET list must be kept in step whenever a
        /// column is added or removed.
        /// </summary>
        protected SqlCommand _newDefaultSelectOperation()
        {
            SqlCommand comm = null;
            // Ufts is read here because the update and delete commands compare its original value;
            // a row filled without Ufts could never satisfy their WHERE clauses.
            comm = new SqlCommand("SELECT OperationId AS OperationId, OpCode AS OpCode, Description AS Description, WcId AS WcId, RltOptionFlag AS RltOptionFlag, SubFlag AS SubFlag, SVendorCode AS SVendorCode, Remark AS Remark, OperationInspId AS OperationInspId, Ufts AS Ufts " +
                ", Define22 AS Define22" +
				 ", Define23 AS Define23" +
				 ", Define24 AS Define24" +
				 ", Define25 AS Define25" +
				 ", Define26 AS Define26" +
				 ", Define27 AS Define27" +
				 ", Define28 AS Define28" +
				 ", Define29 AS Define29" +
				 ", Define30 AS Define30" +
				 ", Define31 AS Define31" +
				 ", Define32 AS Define32" +
				 ", Define33 AS Define33" +
				 ", Define34 AS Define34" +
				 ", Define35 AS Define35" +
				 ", Define36 AS Define36" +
				 ", Define37 AS Define37" +
            " , VTid AS VTid, ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, DeliveryDays AS DeliveryDays FROM sfc_operation Operation  WHERE (OperationId = @OperationId)");
            // The long constructor sets Int type, size 4, IsNullable false, precision 10, scale 0,
            // source column OperationId and DataRowVersion.Default. When an adapter fills the
            // value from a DataRow, it takes the row's default version; when the command is used
            // by hand, the caller sets Value directly.
            comm.Parameters.Add(new SqlParameter("@OperationId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationId", DataRowVersion.Default, null));
            return comm;
        }

        /// <summary>
        /// Builds the insert for one operation row. OperationId is written explicitly, so the id
        /// must already be in the DataRow before the adapter runs this command.
        /// </summary>
        protected SqlCommand _newDefaultInsertOperation()
        {
            SqlCommand comm = null;
            // The column list and the values list are matched by position: the Nth column receives
            // the Nth value. Adding a column therefore means adding a name to both lists at the
            // same place. Ufts is not written; it is only read back and compared.
            comm = new SqlCommand("INSERT INTO sfc_operation(OperationId, OpCode, Description, WcId, RltOptionFlag, SubFlag, SVendorCode, Remark, OperationInspId " +
                ", Define22" +
				 ", Define23" +
				 ", Define24" +
				 ", Define25" +
				 ", Define26" +
				 ", Define27" +
				 ", Define28" +
				 ", Define29" +
				 ", Define30" +
				 ", Define31" +
				 ", Define32" +
				 ", Define33" +
				 ", Define34" +
				 ", Define35" +
				 ", Define36" +
				 ", Define37" +
            " , VTid, ReportFlag, BFFlag, FeeFlag, PlanSubFlag, DeliveryDays) values (@OperationId, @OpCode, @Description, @WcId, @RltOptionFlag, @SubFlag, @SVendorCode, @Remark, @OperationInspId " +
                ", @Define22" +
				 ", @Define23" +
				 ", @Define24" +
				 ", @Define25" +
				 ", @Define26" +
				 ", @Define27" +
				 ", @Define28" +
				 ", @Define29" +
				 ", @Define30" +
				 ", @Define31" +
				 ", @Define32" +
				 ", @Define33" +
				 ", @Define34" +
				 ", @Define35" +
				 ", @Define36" +
				 ", @Define37" +
            " , @VTid, @ReportFlag, @BFFlag, @FeeFlag, @PlanSubFlag, @DeliveryDays)");
            // Every insert parameter uses DataRowVersion.Current, so the values sent are the row's
            // latest edits.
            comm.Parameters.Add(new SqlParameter("@OperationId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationId", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@OpCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OpCode", DataRowVersion.Current, null));
            // The Boolean after ParameterDirection.Input sets IsNullable. It describes the
            // parameter but does not by itself reject a null; whether DBNull is accepted is
            // decided by the column.
            comm.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@WcId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "WcId", DataRowVersion.Current, null));
            // Bit parameters carry the row's Boolean flags. Precision 1 and scale 0 describe a
            // bit; they do not restrict the value beyond that.
            comm.Parameters.Add(new SqlParameter("@RltOptionFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "RltOptionFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@SubFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "SubFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@SVendorCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "SVendorCode", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@Remark", SqlDbType.NVarChar, 255, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Remark", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@OperationInspId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationInspId", DataRowVersion.Current, null));

            #region Define
            // No parameter named @Define22 through @Define37 is added directly in this method, yet
            // the text references all 16. The call below is the only step here that could supply
            // them, and the command fails at execution if any one is missing.
            CommonCMDParameters.Add_Define_Detail(comm);
			#endregion
            comm.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@ReportFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "ReportFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@BFFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "BFFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@FeeFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "FeeFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@PlanSubFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "PlanSubFlag", DataRowVersion.Current, null));
            // DeliveryDays is the last value in the text. The parameters happen to be added in the
            // same order, but SqlClient binds them by name, so the order of Add calls is not what
            // connects them.
            comm.Parameters.Add(new SqlParameter("@DeliveryDays", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "DeliveryDays", DataRowVersion.Current, null));
            return comm;
        }

        /// <summary>
        /// Updates every editable column of one operation. OperationId is not in the SET list, so
        /// this command never changes a row's key.
        /// </summary>
        protected SqlCommand _newDefaultUpdateOperation()
        {
            SqlCommand comm = null;
            // The WHERE clause requires both the key and Ufts to equal their originally read
            // values. If another writer changed the row after it was read, its Ufts differs, zero
            // rows are affected, and a DataAdapter reports that as a DBConcurrencyException.
            comm = new SqlCommand("UPDATE sfc_operation SET OpCode = @OpCode, Description = @Description, WcId = @WcId, RltOptionFlag = @RltOptionFlag, SubFlag = @SubFlag, SVendorCode = @SVendorCode, Remark = @Remark, OperationInspId = @OperationInspId " +
                ", Define22 = @Define22" +
				 ", Define23 = @Define23" +
				 ", Define24 = @Define24" +
				 ", Define25 = @Define25" +
				 ", Define26 = @Define26" +
				 ", Define27 = @Define27" +
				 ", Define28 = @Define28" +
				 ", Define29 = @Define29" +
				 ", Define30 = @Define30" +
				 ", Define31 = @Define31" +
				 ", Define32 = @Define32" +
				 ", Define33 = @Define33" +
				 ", Define34 = @Define34" +
				 ", Define35 = @Define35" +
				 ", Define36 = @Define36" +
				 ", Define37 = @Define37" +
            " , VTid = @VTid, ReportFlag = @ReportFlag, BFFlag = @BFFlag, FeeFlag = @FeeFlag, PlanSubFlag = @PlanSubFlag, DeliveryDays = @DeliveryDays WHERE OperationId = @OperationId AND Ufts = @Ufts");
            // Parameters are added in a different order from the text (OperationId and Ufts come
            // between VTid and ReportFlag). This works because SqlClient matches parameters by
            // name, not by position.
            comm.Parameters.Add(new SqlParameter("@OpCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OpCode", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@WcId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "WcId", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@RltOptionFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "RltOptionFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@SubFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "SubFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@SVendorCode", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "SVendorCode", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@Remark", SqlDbType.NVarChar, 255, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Remark", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@OperationInspId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationInspId", DataRowVersion.Current, null));
            #region Define
            // As with the insert, the 16 Define parameters referenced in the SET list must come
            // from this call.
            CommonCMDParameters.Add_Define_Detail(comm);
			#endregion
            comm.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", DataRowVersion.Current, null));
            // The Original version is used, so even if the key was edited in the DataRow, the
            // WHERE clause still targets the stored row.
            comm.Parameters.Add(new SqlParameter("@OperationId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationId", DataRowVersion.Original, null));
            // Ufts is bound as an 8-byte Timestamp from the row's Original version. If that
            // original value is DBNull, the condition Ufts = NULL is never true, so no row is
            // updated.
            comm.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
            comm.Parameters.Add(new SqlParameter("@ReportFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "ReportFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@BFFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "BFFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@FeeFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "FeeFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@PlanSubFlag", SqlDbType.Bit, 1, ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "PlanSubFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@DeliveryDays", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "DeliveryDays", DataRowVersion.Current, null));
            return comm;
        }

        /// <summary>
        /// Deletes one operation only when its key and Ufts still match the values read earlier; a
        /// concurrent change leaves the row in place and zero rows affected. The inspection and
        /// resource rows tied to the operation are not touched by this text, so any order of
        /// deletes across the three tables is up to the caller.
        /// </summary>
        protected SqlCommand _newDefaultDeleteOperation()
        {
            SqlCommand comm = null;
            comm = new SqlCommand("DELETE FROM sfc_operation WHERE (OperationId = @OperationId) AND (Ufts = @Ufts)");
            // Original versions are used because, for a deleted DataRow, only the original values
            // remain available.
            comm.Parameters.Add(new SqlParameter("@OperationId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationId", DataRowVersion.Original, null));
            comm.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
            return comm;
        }

        /// <summary>
        /// Reads a single resource line by OperationResId, with the same column list as
        /// _newSelectOperationRes_All.
        /// </summary>
        protected SqlCommand _newDefaultSelectOperationRes()
        {
            SqlCommand comm = null;
            comm = new SqlCommand("SELECT OperationResId AS OperationResId, OperationId AS OperationId, SortSeq AS SortSeq, ResId AS ResId, BaseType AS BaseType, BaseQtyN AS BaseQtyN, BaseQtyD AS BaseQtyD, PlanFlag AS PlanFlag, ResActivity AS ResActivity, Ufts AS Ufts, VTid AS VTid, ResQty AS ResQty, EffRate AS EffRate, FeeType AS FeeType FROM sfc_operationres OperationRes  WHERE (OperationResId = @OperationResId) ORDER BY SortSeq");
            comm.Parameters.Add(new SqlParameter("@OperationResId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationResId", DataRowVersion.Default, null));
            return comm;
        }

        /// <summary>
        /// Inserts one resource line. OperationResId and OperationId are both written explicitly,
        /// so the row must already carry its own id and its parent operation's id. Ufts is again
        /// left out of the column list.
        /// </summary>
        protected SqlCommand _newDefaultInsertOperationRes()
        {
            SqlCommand comm = null;
            comm = new SqlCommand("INSERT INTO sfc_operationres(OperationResId, OperationId, SortSeq, ResId, BaseType, BaseQtyN, BaseQtyD, PlanFlag, ResActivity, VTid, ResQty, EffRate, FeeType) values (@OperationResId, @OperationId, @SortSeq, @ResId, @BaseType, @BaseQtyN, @BaseQtyD, @PlanFlag, @ResActivity, @VTid, @ResQty, @EffRate, @FeeType)");
            comm.Parameters.Add(new SqlParameter("@OperationResId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationResId", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@OperationId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationId", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@ResId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@BaseType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "BaseType", DataRowVersion.Current, null));
            // BaseQtyN and BaseQtyD are sent as decimal with precision 28 and scale 6. These are
            // the same numerator and denominator that the labour query divides.
            comm.Parameters.Add(new SqlParameter("@BaseQtyN", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyN", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@BaseQtyD", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyD", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@PlanFlag", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "PlanFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@ResActivity", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "ResActivity", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", DataRowVersion.Current, null));
            // FeeType, ResQty and EffRate are added in a different order from their places in the
            // VALUES list; binding by name makes that harmless.
            comm.Parameters.Add(new SqlParameter("@FeeType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "FeeType", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@ResQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "ResQty", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@EffRate", SqlDbType.Decimal, 5, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "EffRate", DataRowVersion.Current, null));
            return comm;
        }

        /// <summary>
        /// Updates a resource line, matched on its original OperationResId and original Ufts; a row
        /// changed elsewhere after it was read is not matched.
        /// </summary>
        protected SqlCommand _newDefaultUpdateOperationRes()
        {
            SqlCommand comm = null;
            // Unlike the operation update, OperationId is in the SET list, so this command can
            // move a resource line to a different operation.
            comm = new SqlCommand("UPDATE sfc_operationres SET OperationId = @OperationId, SortSeq = @SortSeq, ResId = @ResId, BaseType = @BaseType, BaseQtyN = @BaseQtyN, BaseQtyD = @BaseQtyD, PlanFlag = @PlanFlag, ResActivity = @ResActivity, VTid = @VTid, ResQty = @ResQty, EffRate = @EffRate, FeeType = @FeeType WHERE OperationResId = @OperationResId AND Ufts = @Ufts");
            comm.Parameters.Add(new SqlParameter("@OperationId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationId", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@ResId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@BaseType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "BaseType", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@BaseQtyN", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyN", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@BaseQtyD", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyD", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@PlanFlag", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "PlanFlag", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@ResActivity", SqlDbType.NVarChar, 60, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "ResActivity", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", DataRowVersion.Current, null));
            // The key comes from the Original version, so the stored row is found even if
            // OperationResId was edited in the DataRow.
            comm.Parameters.Add(new SqlParameter("@OperationResId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationResId", DataRowVersion.Original, null));
            comm.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
            comm.Parameters.Add(new SqlParameter("@FeeType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "FeeType", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@ResQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "ResQty", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@EffRate", SqlDbType.Decimal, 5, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "EffRate", DataRowVersion.Current, null));
            return comm;
        }

        /// <summary>
        /// Deletes one resource line only if its key and Ufts still equal the values read earlier.
        /// </summary>
        protected SqlCommand _newDefaultDeleteOperationRes()
        {
            SqlCommand comm = null;
            comm = new SqlCommand("DELETE FROM sfc_operationres WHERE (OperationResId = @OperationResId) AND (Ufts = @Ufts)");
            comm.Parameters.Add(new SqlParameter("@OperationResId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationResId", DataRowVersion.Original, null));
            comm.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
            return comm;
        }

        /// <summary>
        /// Reads one inspection row directly by OperationInspId, whereas
        /// _newSelectOperationInsp_All reaches it through an operation id.
        /// </summary>
        protected SqlCommand _newDefaultSelectOperationInsp()
        {
            SqlCommand comm = null;
            comm = new SqlCommand("SELECT OperationInspId AS OperationInspId, QTMethod AS QTMethod, DtMethod AS DtMethod, DtRate AS DtRate, DtNum AS DtNum, DtStyle AS DtStyle, QcProjectId AS QcProjectId, QtLevel AS QtLevel, AqlVal AS AqlVal, Ufts AS Ufts, VTid AS VTid, OpTransType AS OpTransType, CruleCode AS CruleCode, ItestRule AS ItestRule FROM sfc_operationinsp OperationInsp WHERE (OperationInspId = @OperationInspId)");
            comm.Parameters.Add(new SqlParameter("@OperationInspId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationInspId", DataRowVersion.Default, null));
            return comm;
        }

        /// <summary>
        /// Inserts one inspection row with an explicit OperationInspId. Ufts is again left out of
        /// the written columns.
        /// </summary>
        protected SqlCommand _newDefaultInsertOperationInsp()
        {
            SqlCommand comm = null;
            comm = new SqlCommand("INSERT INTO sfc_operationinsp(OperationInspId, QTMethod, DtMethod, DtRate, DtNum, DtStyle, QcProjectId, QtLevel, AqlVal, VTid, OpTransType, CruleCode, ItestRule) values (@OperationInspId, @QTMethod, @DtMethod, @DtRate, @DtNum, @DtStyle, @QcProjectId, @QtLevel, @AqlVal, @VTid, @OpTransType, @CruleCode, @ItestRule)");
            comm.Parameters.Add(new SqlParameter("@OperationInspId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationInspId", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@QTMethod", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "QTMethod", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@DtMethod", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "DtMethod", DataRowVersion.Current, null));
            // DtRate is declared with precision 20, while DtNum uses 28; both use scale 6.
            comm.Parameters.Add(new SqlParameter("@DtRate", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "DtRate", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@DtNum", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "DtNum", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@DtStyle", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "DtStyle", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@QcProjectId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "QcProjectId", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@QtLevel", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "QtLevel", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@AqlVal", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "AqlVal", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@OpTransType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "OpTransType", DataRowVersion.Current, null));
            // ItestRule and CruleCode are added in the opposite order to the text; they are bound
            // by name.
            comm.Parameters.Add(new SqlParameter("@ItestRule", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "ItestRule", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@CruleCode", SqlDbType.NVarChar, 40, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "CruleCode", DataRowVersion.Current, null));
            return comm;
        }

        /// <summary>
        /// Updates one inspection row, matched on its original OperationInspId and original Ufts. A
        /// concurrent change makes zero rows affected rather than overwriting the other writer's
        /// values.
        /// </summary>
        protected SqlCommand _newDefaultUpdateOperationInsp()
        {
            SqlCommand comm = null;
            comm = new SqlCommand("UPDATE sfc_operationinsp SET QTMethod = @QTMethod, DtMethod = @DtMethod, DtRate = @DtRate, DtNum = @DtNum, DtStyle = @DtStyle, QcProjectId = @QcProjectId, QtLevel = @QtLevel, AqlVal = @AqlVal, VTid = @VTid, OpTransType = @OpTransType, CruleCode = @CruleCode, ItestRule = @ItestRule WHERE OperationInspId = @OperationInspId AND Ufts = @Ufts");
            comm.Parameters.Add(new SqlParameter("@QTMethod", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "QTMethod", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@DtMethod", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "DtMethod", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@DtRate", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "DtRate", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@DtNum", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "DtNum", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@DtStyle", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "DtStyle", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@QcProjectId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "QcProjectId", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@QtLevel", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "QtLevel", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@AqlVal", SqlDbType.NVarChar, 20, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "AqlVal", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", DataRowVersion.Current, null));
            // Key and Ufts use the Original version, as in the other update commands. Every other
            // parameter sends Current values.
            comm.Parameters.Add(new SqlParameter("@OperationInspId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationInspId", DataRowVersion.Original, null));
            comm.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
            comm.Parameters.Add(new SqlParameter("@OpTransType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "OpTransType", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@ItestRule", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "ItestRule", DataRowVersion.Current, null));
            comm.Parameters.Add(new SqlParameter("@CruleCode", SqlDbType.NVarChar, 40, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "CruleCode", DataRowVersion.Current, null));
            return comm;
        }

        /// <summary>
        /// Deletes one inspection row only if its key and Ufts still match the values read earlier.
        /// It does not clear the OperationInspId that an sfc_operation row may still hold.
        /// </summary>
        protected SqlCommand _newDefaultDeleteOperationInsp()
        {
            SqlCommand comm = null;
            comm = new SqlCommand("DELETE FROM sfc_operationinsp WHERE (OperationInspId = @OperationInspId) AND (Ufts = @Ufts)");
            comm.Parameters.Add(new SqlParameter("@OperationInspId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "OperationInspId", DataRowVersion.Original, null));
            comm.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
            return comm;
        }
    }
}

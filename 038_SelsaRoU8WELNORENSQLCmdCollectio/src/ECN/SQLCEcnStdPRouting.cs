/*
 * Builds parameterised ADO.NET commands for one routing record: a header row in ecn_prouting, its
 * operation rows in ecn_proutingdetail, and the inspection and resource rows in ecn_proutingdinsp
 * and ecn_proutingdres. Each factory method creates a new SqlCommand with no connection, so the
 * caller must attach a connection, and a transaction if it wants one, before running it. The
 * select, insert, update and delete commands for one table share the same alias and SourceColumn
 * names (PRoutingId, PRoutingDId, PRoutinginspId, PRoutingResId), so they can serve as one data
 * adapter's four commands over a DataSet filled by the matching select. Update and delete commands
 * match on the original key and the original Ufts timestamp, so a row changed by someone else
 * since it was read is not overwritten. The remaining methods return scalar lookups: the highest
 * version for a part, a routing id by version or effective date, first, previous, next and last
 * routing id, and a version count.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using System.Collections;
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.ECN
{
    /// <summary>
    /// Holds no fields; every method is a protected factory, so subclasses or base-class code call
    /// them to get a fresh, unconnected command each time. Because the commands are never shared,
    /// changing one returned command's parameters or text leaves later calls unaffected.
    /// </summary>
    public class SQLCEcnStdPRouting : SqlCmdCollection
    {
        public SQLCEcnStdPRouting() { }


        /// <summary>
        /// Loads one header row by id. The select renames EcnRoutingId to PRoutingId and RType to
        /// RountingType, which are the SourceColumn names the insert and update parameters read. A
        /// renamed alias breaks that mapping without a compile error.
        /// </summary>
        protected SqlCommand _newDefaultSelectProuting()
        {
            SqlCommand cmd = null;
            // VersionEndDate, Status and OrgStatus are constants in the select, not stored
            // columns. Every row comes back with end date 2099-12-31 and both status columns set
            // to 0, whatever the table holds.
            cmd = new SqlCommand("SELECT EcnRoutingId AS PRoutingId, RType AS RountingType, Version AS Version, VersionDesc AS VersionDesc, VersionEffDate AS VersionEffDate, VersionEndDate = '2099-12-31' , IdentCode AS IdentCode, IdentDesc AS IdentDesc , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 , VTid AS VTid, AuxUnitCode AS AuxUnitCode, ChangeRate AS ChangeRate, 0 AS Status, 0 AS OrgStatus FROM ecn_prouting Prouting WHERE (EcnRoutingId = @PRoutingId)", null);
            // The value has to be set by the caller before running. With DataRowVersion.Default
            // and no value, a run without a value sends no usable id.
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingId", System.Data.DataRowVersion.Default, null));
            return cmd;
        }
        protected SqlCommand _newDefaultInsertProuting()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("INSERT INTO ecn_prouting(EcnRoutingId, RType, Version, VersionDesc, VersionEffDate, IdentCode, IdentDesc, CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 , VTid, AuxUnitCode, ChangeRate ) values (@PRoutingId, @RountingType, @Version, @VersionDesc, @VersionEffDate, @IdentCode, @IdentDesc , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 , @VTid, @AuxUnitCode, @ChangeRate)", null);
            // SqlClient binds parameters by name, so the order of these Add calls need not follow
            // the order of the VALUES list. Each parameter reads the Current version of its
            // SourceColumn on the DataRow being inserted.
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@RountingType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 3, 0, "RountingType", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Version", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "Version", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VersionDesc", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, 0, 0, "VersionDesc", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VersionEffDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, 23, 3, "VersionEffDate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VersionEndDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, 23, 3, "VersionEndDate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@IdentCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, 0, 0, "IdentCode", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@IdentDesc", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, 0, 0, "IdentDesc", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "VTid", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, true, 0, 0, "AuxUnitCode", System.Data.DataRowVersion.Current, null));
            // Decimal(22,6) leaves 16 digits before the point. For example,
            // 1234567890123456.123456 fits, and a seventeenth integer digit fails on the server.
            cmd.Parameters.Add(new SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null));
            // The SQL text names @CreateDate through @UpdCount and @Define1 through @Define16. No
            // explicit Add in this method supplies them, so these two shared helper calls must add
            // them. Without them the command fails for undeclared variables.
            CommonCMDParameters.Add_ModifyLog(cmd);
            CommonCMDParameters.Add_Define_Head(cmd);
            return cmd;
        }
        /// <summary>
        /// Writes the header's current values back. The row is found by its original id and
        /// original Ufts, so if another session changed the row after it was read, its timestamp
        /// differs and zero rows are affected. A DbDataAdapter reports that as a concurrency
        /// exception and does not overwrite the other change.
        /// </summary>
        protected SqlCommand _newDefaultUpdateProuting()
        {
            SqlCommand cmd = null;
            // EcnRoutingId is in the WHERE but not in SET, so this command can't change a header's
            // key. Ufts is absent from SET because the server maintains it.
            cmd = new SqlCommand("UPDATE ecn_prouting SET RType = @RountingType, Version = @Version, VersionDesc = @VersionDesc, VersionEffDate = @VersionEffDate, IdentCode = @IdentCode, IdentDesc = @IdentDesc, CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 , VTid = @VTid, AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate WHERE EcnRoutingId = @PRoutingId AND ( Ufts = @Ufts )", null);
            cmd.Parameters.Add(new SqlParameter("@RountingType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 3, 0, "RountingType", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Version", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "Version", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VersionDesc", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, 0, 0, "VersionDesc", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VersionEffDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, 23, 3, "VersionEffDate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VersionEndDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, 23, 3, "VersionEndDate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@IdentCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, 0, 0, "IdentCode", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@IdentDesc", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, 0, 0, "IdentDesc", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "VTid", System.Data.DataRowVersion.Current, null));
            // Original, not Current, so the WHERE clause targets the row as it was read even if
            // the id column was edited in the DataRow.
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingId", System.Data.DataRowVersion.Original, null));
            // The timestamp is compared exactly as it was read. Any server-side change to the row
            // since then makes the update miss.
            cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, 0, 0, "Ufts", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, true, 0, 0, "AuxUnitCode", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null));
            CommonCMDParameters.Add_ModifyLog(cmd);
            CommonCMDParameters.Add_Define_Head(cmd);
            return cmd;
        }
        /// <summary>
        /// Deletes one header row under the same original-id and original-Ufts match as the update.
        /// A stale timestamp deletes nothing. Rows in ecn_proutingdetail, ecn_proutingdinsp and
        /// ecn_proutingdres are not touched by this text.
        /// </summary>
        protected SqlCommand _newDefaultDeleteProuting()
        {
            SqlCommand cmd = null;
            // Both conditions must hold. For example, a row read with Ufts T1 and since updated to
            // T2 leaves the delete with zero affected rows.
            cmd = new SqlCommand("DELETE FROM ecn_prouting WHERE (EcnRoutingId = @PRoutingId) AND (Ufts = @Ufts)", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingId", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, 0, 0, "Ufts", System.Data.DataRowVersion.Original, null));
            return cmd;
        }
        /// <summary>
        /// Reads the part assignment from the header table itself, so the result has at most one
        /// row per routing id. Each row exposes the header's PartId alongside the routing id.
        /// </summary>
        protected SqlCommand _newDefaultSelectProutingPart()
        {
            SqlCommand cmd = null;
            // AutoId is the string '0' and SharingPartId the number 0 on every row. They are
            // constants in the select, not table values.
            cmd = new SqlCommand("SELECT '0' as AutoId,  EcnRoutingId AS PRoutingId, PartId AS PartId,0 AS SharingPartId, Ufts AS Ufts FROM ecn_prouting ProutingPart WHERE (EcnRoutingId = @PRoutingId)", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingId", System.Data.DataRowVersion.Default, null));
            return cmd;
        }
        /// <summary>
        /// Adding a part row does not insert anything. It writes PartId onto the existing header
        /// row, so the header insert must have run first, or zero rows are affected.
        /// </summary>
        protected SqlCommand _newDefaultInsertProutingPart()
        {
            SqlCommand cmd = null;
            // No Ufts check, so this write applies regardless of concurrent header edits.
            cmd = new SqlCommand("UPDATE ecn_prouting SET PartId = @PartId WHERE EcnRoutingId = @PRoutingId", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@PartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PartId", System.Data.DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// Same statement as the part insert, but the routing id comes from the Original row
        /// version, so an edited id in the DataRow still targets the header as it was read.
        /// </summary>
        protected SqlCommand _newDefaultUpdateProutingPart()
        {
            SqlCommand cmd = null;
            // The WHERE has no Ufts test, so the last writer's PartId wins.
            cmd = new SqlCommand("UPDATE ecn_prouting SET PartId = @PartId WHERE EcnRoutingId = @PRoutingId", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingId", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@PartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PartId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, 0, 0, "Ufts", System.Data.DataRowVersion.Original, null));
            return cmd;
        }
        protected SqlCommand _newDefaultDeleteProutingPart()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand(" ", null);
            return cmd;
        }
        /// <summary>
        /// Loads a single operation row by its own detail id. The ORDER BY only matters if several
        /// rows share that id. The _All variant below loads all operations of a header.
        /// </summary>
        protected SqlCommand _newDefaultSelectProutingDetail()
        {
            SqlCommand cmd = null;
            // Aliases EcnRoutingDId to PRoutingDId, EcnRoutingId to PRoutingId and RoutingInspId
            // to PRoutinginspId, so the columns line up with the detail and inspection commands'
            // SourceColumns.
            cmd = new SqlCommand("SELECT EcnRoutingDId AS PRoutingDId, EcnRoutingId AS PRoutingId, OpSeq AS OpSeq, OperationId AS OperationId, Description AS Description, WcId AS WcId, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, SubFlag AS SubFlag, SVendorCode AS SVendorCode, RltOptionFlag AS RltOptionFlag, LtPercent AS LtPercent, Remark AS Remark, RoutinginspId AS PRoutinginspId, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, AuxUnitCode AS AuxUnitCode, ChangeRate AS ChangeRate, DeliveryDays AS DeliveryDays FROM ecn_proutingdetail ProutingDetail WHERE (EcnRoutingDId = @PRoutingDId) order by OpSeq", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingDId", System.Data.DataRowVersion.Default, null));
            return cmd;
        }
        protected SqlCommand _newDefaultInsertProutingDetail()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("INSERT INTO ecn_proutingdetail(EcnRoutingDId, EcnRoutingId, OpSeq, Description, WcId, EffBegDate, EffEndDate, SubFlag, SVendorCode, RltOptionFlag, LtPercent, Remark, RoutingInspId,OperationId , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 , ReportFlag, BFFlag, FeeFlag, PlanSubFlag, AuxUnitCode, ChangeRate, DeliveryDays)  values (@PRoutingDId, @PRoutingId, @OpSeq, @Description, @WcId, @EffBegDate, @EffEndDate, @SubFlag, @SVendorCode, @RltOptionFlag, @LtPercent, @Remark, @PRoutinginspId,@OperationId , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 , @ReportFlag, @BFFlag, @FeeFlag, @PlanSubFlag, @AuxUnitCode, @ChangeRate, @DeliveryDays)", null);
            // The detail id is not generated here, so the DataRow must carry a value before the
            // adapter runs the insert.
            cmd.Parameters.Add(new SqlParameter("@PRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingDId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingId", System.Data.DataRowVersion.Current, null));
            // OpSeq is NChar(4): values are padded to four characters and compared as text when
            // sorted. For example, '10' sorts before '9' because '1' is less than '9'.
            cmd.Parameters.Add(new SqlParameter("@OpSeq", System.Data.SqlDbType.NChar, 4, System.Data.ParameterDirection.Input, true, 0, 0, "OpSeq", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@OperationId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "OperationId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, 0, 0, "Description", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@WcId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "WcId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@EffBegDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, 23, 3, "EffBegDate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@EffEndDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, 23, 3, "EffEndDate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@SubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "SubFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@SVendorCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, 0, 0, "SVendorCode", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@RltOptionFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "RltOptionFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@LtPercent", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "LtPercent", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, true, 0, 0, "Remark", System.Data.DataRowVersion.Current, null));
            // Not nullable, unlike most operation fields, so each operation row must carry an
            // inspection id value.
            cmd.Parameters.Add(new SqlParameter("@PRoutinginspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutinginspId", System.Data.DataRowVersion.Current, null));
            // Adds the parameters for @Define22 through @Define37 named in the INSERT; no explicit
            // Add here supplies them.
            CommonCMDParameters.Add_Define_Detail(cmd);
            cmd.Parameters.Add(new SqlParameter("@ReportFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "ReportFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@BFFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "BFFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@FeeFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "FeeFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@PlanSubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "PlanSubFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DeliveryDays", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "DeliveryDays", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, true, 0, 0, "AuxUnitCode", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// Updates one operation row, matched by its original detail id and original Ufts. A
        /// concurrent change makes it affect zero rows.
        /// </summary>
        protected SqlCommand _newDefaultUpdateProutingDetail()
        {
            SqlCommand cmd = null;
            // EcnRoutingId is in SET from the Current version, so changing PRoutingId in the
            // DataRow moves the operation to another header. The detail's own key stays in the
            // WHERE only.
            cmd = new SqlCommand("UPDATE ecn_proutingdetail SET EcnRoutingId = @PRoutingId, OpSeq = @OpSeq, Description = @Description, WcId = @WcId, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate, SubFlag = @SubFlag, SVendorCode = @SVendorCode, RltOptionFlag = @RltOptionFlag, LtPercent = @LtPercent, Remark = @Remark, RoutingInspId = @PRoutinginspId, OperationId = @OperationId , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 , ReportFlag = @ReportFlag, BFFlag = @BFFlag, FeeFlag = @FeeFlag, PlanSubFlag = @PlanSubFlag, AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate, DeliveryDays = @DeliveryDays WHERE EcnRoutingDId = @PRoutingDId AND ( Ufts = @Ufts )", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@OpSeq", System.Data.SqlDbType.NChar, 4, System.Data.ParameterDirection.Input, true, 0, 0, "OpSeq", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@OperationId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "OperationId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, 0, 0, "Description", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@WcId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "WcId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@EffBegDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, 23, 3, "EffBegDate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@EffEndDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, 23, 3, "EffEndDate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@SubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "SubFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@SVendorCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, 0, 0, "SVendorCode", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@RltOptionFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "RltOptionFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@LtPercent", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "LtPercent", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, true, 0, 0, "Remark", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@PRoutinginspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutinginspId", System.Data.DataRowVersion.Current, null));
            // The @Define22 to @Define37 values in SET come from this helper call. Removing it
            // leaves those names undeclared.
            CommonCMDParameters.Add_Define_Detail(cmd);
            // The key and timestamp come from the Original version, so the WHERE matches the row
            // as read even after local edits.
            cmd.Parameters.Add(new SqlParameter("@PRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingDId", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, 0, 0, "Ufts", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@ReportFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "ReportFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@BFFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "BFFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@FeeFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "FeeFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@PlanSubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, 1, 0, "PlanSubFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DeliveryDays", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "DeliveryDays", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, true, 0, 0, "AuxUnitCode", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// Deletes one operation row under the same id and Ufts match. Its inspection and resource
        /// rows are separate deletes with their own commands.
        /// </summary>
        protected SqlCommand _newDefaultDeleteProutingDetail()
        {
            SqlCommand cmd = null;
            // A stale Ufts gives zero affected rows rather than removing a row changed elsewhere.
            cmd = new SqlCommand("DELETE FROM ecn_proutingdetail WHERE (EcnRoutingDId = @PRoutingDId) AND (Ufts = @Ufts)", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingDId", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, 0, 0, "Ufts", System.Data.DataRowVersion.Original, null));
            return cmd;
        }
        // MasterDetail

        protected SqlCommand _newSelectProutingDetail_All()
        {
            // Loads every operation of one header by EcnRoutingId, for filling the detail table of
            // a master–detail set in one round trip.
            SqlCommand cmd = null;
            // Sorting by the NChar OpSeq is textual. For example, '0010' comes before '0020', but
            // '100' comes before '20'.
            cmd = new SqlCommand("SELECT EcnRoutingDId AS PRoutingDId, EcnRoutingId AS PRoutingId, OpSeq AS OpSeq, OperationId AS OperationId, Description AS Description, WcId AS WcId, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, SubFlag AS SubFlag, SVendorCode AS SVendorCode, RltOptionFlag AS RltOptionFlag, LtPercent AS LtPercent, Remark AS Remark, RoutingInspId AS PRoutinginspId, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, AuxUnitCode AS AuxUnitCode, ChangeRate AS ChangeRate, DeliveryDays AS DeliveryDays FROM ecn_proutingdetail ProutingDetail WHERE (EcnRoutingId = @PRoutingId) order by OpSeq", null);
            // This parameter reads PRoutingId, the header's alias, so when the command is driven
            // from a header row it picks up that header's id.
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingId", System.Data.DataRowVersion.Default, null));
            return cmd;
        }

        #region 质检信息

        /// <summary>
        /// Loads one inspection row by its id, aliased to PRoutinginspId to match the detail row's
        /// column of the same name.
        /// </summary>
        protected SqlCommand _newDefaultSelectProutingDInsp()
        {
            SqlCommand cmd = null;
            // Returns Ufts so that a later update or delete can compare the original timestamp.
            cmd = new SqlCommand("SELECT RoutingInspId AS PRoutinginspId, QtMethod AS QtMethod, DtMethod AS DtMethod, DtRate AS DtRate, DtNum AS DtNum, DtStyle AS DtStyle, DtUnit AS DtUnit, QtLevel AS QtLevel, QcProjectId AS QcProjectId, AqlVal AS AqlVal, Ufts AS Ufts, VTid AS VTid, OpTransType AS OpTransType, CruleCode AS CruleCode, ItestRule AS ItestRule FROM ecn_proutingdinsp ProutingDInsp WHERE (RoutingInspId = @PRoutinginspId)", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutinginspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutinginspId", System.Data.DataRowVersion.Default, null));
            return cmd;
        }
        /// <summary>
        /// Inserts one inspection row with a caller-assigned RoutingInspId. Ufts is set by the
        /// server.
        /// </summary>
        protected SqlCommand _newDefaultInsertProutingDInsp()
        {
            SqlCommand cmd = null;
            // The column and VALUES lists match one to one. Parameters are bound by name, so the
            // Add order below, which places CruleCode before OpTransType, is irrelevant.
            cmd = new SqlCommand("INSERT INTO ecn_proutingdinsp(RoutingInspId, QtMethod, DtMethod, DtRate, DtNum, DtStyle, DtUnit, QtLevel, QcProjectId, AqlVal, VTid, OpTransType, CruleCode, ItestRule) values (@PRoutinginspId, @QtMethod, @DtMethod, @DtRate, @DtNum, @DtStyle, @DtUnit, @QtLevel, @QcProjectId, @AqlVal, @VTid, @OpTransType, @CruleCode, @ItestRule)", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutinginspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutinginspId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@QtMethod", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "QtMethod", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DtMethod", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, 5, 0, "DtMethod", System.Data.DataRowVersion.Current, null));
            // Decimal(20,6) here against (28,6) for DtNum. DtRate holds at most 14 integer digits,
            // DtNum 22.
            cmd.Parameters.Add(new SqlParameter("@DtRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 20, 6, "DtRate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DtNum", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 28, 6, "DtNum", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DtStyle", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, 5, 0, "DtStyle", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DtUnit", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, true, 0, 0, "DtUnit", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@QtLevel", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, 5, 0, "QtLevel", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@QcProjectId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "QcProjectId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@AqlVal", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, 10, 0, "AqlVal", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "VTid", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@CruleCode", System.Data.SqlDbType.NVarChar, 40, System.Data.ParameterDirection.Input, true, 0, 0, "CruleCode", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@OpTransType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, 1, 0, "OpTransType", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ItestRule", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, 1, 0, "ItestRule", System.Data.DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// Updates one inspection row by its original id and original Ufts. If the timestamp
        /// changed since the read, zero rows are affected.
        /// </summary>
        protected SqlCommand _newDefaultUpdateProutingDInsp()
        {
            SqlCommand cmd = null;
            // RoutingInspId is only in the WHERE, so the key can't be changed through this
            // command.
            cmd = new SqlCommand("UPDATE ecn_proutingdinsp SET QtMethod = @QtMethod, DtMethod = @DtMethod, DtRate = @DtRate, DtNum = @DtNum, DtStyle = @DtStyle, DtUnit = @DtUnit, QtLevel = @QtLevel, QcProjectId = @QcProjectId, AqlVal = @AqlVal, VTid = @VTid, OpTransType = @OpTransType, CruleCode = @CruleCode, ItestRule = @ItestRule WHERE RoutingInspId = @PRoutinginspId AND ( Ufts = @Ufts )", null);
            cmd.Parameters.Add(new SqlParameter("@QtMethod", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "QtMethod", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DtMethod", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, 5, 0, "DtMethod", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DtRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 20, 6, "DtRate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DtNum", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 28, 6, "DtNum", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DtStyle", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, 5, 0, "DtStyle", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@DtUnit", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, true, 0, 0, "DtUnit", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@QtLevel", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, 5, 0, "QtLevel", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@QcProjectId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "QcProjectId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@AqlVal", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, 10, 0, "AqlVal", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "VTid", System.Data.DataRowVersion.Current, null));
            // Original version, so an edited key in the DataRow still targets the row as read.
            cmd.Parameters.Add(new SqlParameter("@PRoutinginspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutinginspId", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, 0, 0, "Ufts", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@CruleCode", System.Data.SqlDbType.NVarChar, 40, System.Data.ParameterDirection.Input, true, 0, 0, "CruleCode", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@OpTransType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, 1, 0, "OpTransType", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ItestRule", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, 1, 0, "ItestRule", System.Data.DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// Deletes one inspection row only if its Ufts still matches the original. The detail row
        /// that refers to it is not changed by this text.
        /// </summary>
        protected SqlCommand _newDefaultDeleteProutingDInsp()
        {
            SqlCommand cmd = null;
            // Both id and timestamp must match. A concurrent update leaves the row in place.
            cmd = new SqlCommand("DELETE FROM ecn_proutingdinsp WHERE (RoutingInspId = @PRoutinginspId) AND (Ufts = @Ufts)", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutinginspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutinginspId", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, 0, 0, "Ufts", System.Data.DataRowVersion.Original, null));
            return cmd;
        }

        // MasterDetail

        protected SqlCommand _newSelectProutingDInsp_All()
        {
            // Loads every inspection row referenced by any operation of one header, for bulk
            // filling the inspection table.
            SqlCommand cmd = null;
            // Uses an inner join through ecn_proutingdetail. An inspection row appears once for
            // each detail row of this header that points at it. Detail rows whose inspection id
            // has no matching row contribute nothing.
            cmd = new SqlCommand(@"SELECT ProutingDInsp.RoutingInspId AS PRoutinginspId, ProutingDInsp.QtMethod AS QtMethod, ProutingDInsp.DtMethod AS DtMethod, ProutingDInsp.DtRate AS DtRate, ProutingDInsp.DtNum AS DtNum, ProutingDInsp.DtStyle AS DtStyle, ProutingDInsp.DtUnit AS DtUnit, ProutingDInsp.QtLevel AS QtLevel, ProutingDInsp.QcProjectId AS QcProjectId, ProutingDInsp.AqlVal AS AqlVal, ProutingDInsp.Ufts AS Ufts, ProutingDInsp.VTid AS VTid, ProutingDInsp.OpTransType AS OpTransType, ProutingDInsp.CruleCode AS CruleCode, ProutingDInsp.ItestRule AS ItestRule FROM ecn_proutingdinsp ProutingDInsp,ecn_proutingdetail ProutingDetail WHERE (ProutingDInsp.RoutingInspId = ProutingDetail.RoutinginspId) and (ProutingDetail.EcnRoutingId = @PRoutingId)", null);
            // Created with only name and type, with no SourceColumn, so the caller must set Value
            // directly before executing.
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int));
            return cmd;
        }
        #endregion 质检信息


        #region 领料


        /// <summary>
        /// Loads one resource row by its own id, aliased to PRoutingResId. EcnRoutingDId comes back
        /// as PRoutingDId, linking it to its operation.
        /// </summary>
        protected SqlCommand _newDefaultSelectProutingDRes()
        {
            SqlCommand cmd = null;
            // Includes Ufts so that the original timestamp is available to the update and delete
            // commands.
            cmd = new SqlCommand("SELECT RoutingResId AS PRoutingResId, EcnRoutingDId AS PRoutingDId, ResSeq AS ResSeq, ResId AS ResId, BaseType AS BaseType, BaseQtyN AS BaseQtyN, BaseQtyD AS BaseQtyD, PlanFlag AS PlanFlag, ResActivity AS ResActivity, Ufts AS Ufts, VTid AS VTid, ResQty AS ResQty, EffRate AS EffRate, FeeType AS FeeType FROM ecn_proutingdres ProutingDRes WHERE (RoutingResId = @PRoutingResId)", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutingResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingResId", System.Data.DataRowVersion.Default, null));
            return cmd;
        }
        protected SqlCommand _newDefaultInsertProutingDRes()
        {
            SqlCommand cmd = null;
            // The VALUES list follows the column list exactly. A column added to one list must be
            // added to the other and given a parameter below.
            cmd = new SqlCommand("INSERT INTO ecn_proutingdres(RoutingResId, EcnRoutingDId, ResSeq, ResId, BaseType, BaseQtyN, BaseQtyD, PlanFlag, ResActivity, VTid, ResQty, EffRate, FeeType) values (@PRoutingResId, @PRoutingDId, @ResSeq, @ResId, @BaseType, @BaseQtyN, @BaseQtyD, @PlanFlag, @ResActivity, @VTid, @ResQty, @EffRate, @FeeType)", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutingResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingResId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@PRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingDId", System.Data.DataRowVersion.Current, null));
            // ResSeq and the two ids are declared not nullable; the remaining resource fields
            // accept null.
            cmd.Parameters.Add(new SqlParameter("@ResSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "ResSeq", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "ResId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@BaseType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, 3, 0, "BaseType", System.Data.DataRowVersion.Current, null));
            // BaseQtyN, BaseQtyD, ResQty and EffRate all use decimal(28,6), leaving 22 digits
            // before the point.
            cmd.Parameters.Add(new SqlParameter("@BaseQtyN", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 28, 6, "BaseQtyN", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@BaseQtyD", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 28, 6, "BaseQtyD", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@PlanFlag", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, 3, 0, "PlanFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ResActivity", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, 0, 0, "ResActivity", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "VTid", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ResQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 28, 6, "ResQty", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@EffRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 28, 6, "EffRate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@FeeType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, 1, 0, "FeeType", System.Data.DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// Updates one resource row by its original id and original Ufts. EcnRoutingDId is in SET
        /// from the Current version, so a resource can be moved to another operation.
        /// </summary>
        protected SqlCommand _newDefaultUpdateProutingDRes()
        {
            SqlCommand cmd = null;
            // The resource key appears only in the WHERE and can't be changed here.
            cmd = new SqlCommand("UPDATE ecn_proutingdres SET EcnRoutingDId = @PRoutingDId, ResSeq = @ResSeq, ResId = @ResId, BaseType = @BaseType, BaseQtyN = @BaseQtyN, BaseQtyD = @BaseQtyD, PlanFlag = @PlanFlag, ResActivity = @ResActivity, VTid = @VTid, ResQty = @ResQty, EffRate = @EffRate, FeeType = @FeeType WHERE RoutingResId = @PRoutingResId AND ( Ufts = @Ufts )", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingDId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ResSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "ResSeq", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, 10, 0, "ResId", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@BaseType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, 3, 0, "BaseType", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@BaseQtyN", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 28, 6, "BaseQtyN", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@BaseQtyD", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 28, 6, "BaseQtyD", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@PlanFlag", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, 3, 0, "PlanFlag", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@ResActivity", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, 0, 0, "ResActivity", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "VTid", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@PRoutingResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingResId", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, 0, 0, "Ufts", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@ResQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 28, 6, "ResQty", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@EffRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, 28, 6, "EffRate", System.Data.DataRowVersion.Current, null));
            cmd.Parameters.Add(new SqlParameter("@FeeType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, 1, 0, "FeeType", System.Data.DataRowVersion.Current, null));
            return cmd;
        }
        /// <summary>
        /// Deletes one resource row only if its timestamp still matches the one read.
        /// </summary>
        protected SqlCommand _newDefaultDeleteProutingDRes()
        {
            SqlCommand cmd = null;
            // A concurrent change leaves zero rows affected.
            cmd = new SqlCommand("DELETE FROM ecn_proutingdres WHERE (RoutingResId = @PRoutingResId) AND (Ufts = @Ufts)", null);
            cmd.Parameters.Add(new SqlParameter("@PRoutingResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PRoutingResId", System.Data.DataRowVersion.Original, null));
            cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, 0, 0, "Ufts", System.Data.DataRowVersion.Original, null));
            return cmd;
        }
        /// <summary>
        /// Loads every resource row of every operation of one header, for bulk filling the resource
        /// table.
        /// </summary>
        protected SqlCommand _newSelectProutingDRes_All()
        {
            SqlCommand cmd = null;
            // Joins through ecn_proutingdetail on the detail id and filters by header id, so only
            // resources whose operation belongs to this header are returned.
            cmd = new SqlCommand("SELECT ProutingDRes.RoutingResId AS PRoutingResId, ProutingDRes.EcnRoutingDId AS PRoutingDId, ProutingDRes.ResSeq AS ResSeq, ProutingDRes.ResId AS ResId, ProutingDRes.BaseType AS BaseType, ProutingDRes.BaseQtyN AS BaseQtyN, ProutingDRes.BaseQtyD AS BaseQtyD, ProutingDRes.PlanFlag AS PlanFlag, ProutingDRes.ResActivity AS ResActivity, ProutingDRes.Ufts AS Ufts, ProutingDRes.VTid AS VTid, ProutingDRes.ResQty AS ResQty, ProutingDRes.EffRate AS EffRate, ProutingDRes.FeeType AS FeeType FROM ecn_proutingdres ProutingDRes,ecn_proutingdetail ProutingDetail WHERE (ProutingDRes.EcnRoutingDId = ProutingDetail.EcnRoutingDId) and (ProutingDetail.EcnRoutingId = @PRoutingId)", null);
            // No SourceColumn; the caller must assign the header id to Value before running.
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", System.Data.SqlDbType.Int));
            return cmd;
        }
        #endregion 领料


        /// <summary>
        /// Returns the highest stored Version for a part, not an incremented one; any next-version
        /// arithmetic happens in the caller. With no rows for the part, MAX yields one row holding
        /// NULL, so ExecuteScalar returns DBNull.Value, not null.
        /// </summary>
        protected SqlCommand _newGetRoutingNextVersion()
        {
            // The parameter reads the Original PartId when bound to a DataRow. Set directly, the
            // Value is used as given.
            SqlCommand command = new SqlCommand("select Max(Version) as cnt from ecn_prouting where partid= @PartId", null);
            command.Parameters.Add(new SqlParameter("@PartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PartId", System.Data.DataRowVersion.Original, null));
            return command;
        }
        /// <summary>
        /// Finds routing ids for a part and version. The result can hold several ids if several
        /// rows share that pair.
        /// </summary>
        protected SqlCommand _newGetRoutingIdByVersion()
        {
            // Version is an int, so coalesce(Version,'') converts '' to the int 0. A row with NULL
            // Version therefore matches @Version = 0. For example, PartId 7 with Version NULL is
            // found by @PartId 7, @Version 0.
            SqlCommand command = new SqlCommand("SELECT EcnRoutingId  FROM ecn_prouting WHERE ( PartId = @PartId ) AND  ( coalesce(Version,'') = @Version )", null);
            command.Parameters.Add(new SqlParameter("@PartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PartId", System.Data.DataRowVersion.Original, null));
            command.Parameters.Add(new SqlParameter("@Version", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "Version", System.Data.DataRowVersion.Original, null));
            return command;
        }
        /// <summary>
        /// Finds routing ids for a part whose VersionEffDate equals the given datetime exactly.
        /// </summary>
        protected SqlCommand _newGetRoutingIdByVersionEffDate()
        {
            // The comparison includes the time part. A stored 2020-01-01 00:00 does not match
            // 2020-01-01 08:30, and a NULL date never matches.
            SqlCommand command = new SqlCommand("SELECT EcnRoutingId  FROM ecn_prouting WHERE ( PartId = @PartId ) AND  ( @VersionEffDate =  VersionEffDate )", null);
            command.Parameters.Add(new SqlParameter("@PartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "PartId", System.Data.DataRowVersion.Original, null));
            // Declared with only a type, so the caller sets Value directly before running.
            command.Parameters.Add(new SqlParameter("@VersionEffDate", System.Data.SqlDbType.DateTime));
            return command;
        }
        protected SqlCommand _newGetIdByVersion()
        {
            // Several rows with the same part and version all come back, so ExecuteScalar would
            // return only the first.
            SqlCommand command = new SqlCommand(@"SELECT EcnRoutingId FROM ecn_prouting WHERE PartId = @PartId AND Version = @Version", null);
            command.Parameters.Add(new SqlParameter("@PartId", System.Data.SqlDbType.Int, 10));
            command.Parameters.Add(new SqlParameter("@Version", System.Data.SqlDbType.Int, 10));
            return command;
        }

        /// <summary>
        /// First record of the browse order, which is ascending EcnRoutingId. An empty table gives
        /// one row holding NULL.
        /// </summary>
        protected SqlCommand _newFirstRoutingId()
        {
            // The command has no parameters and needs only a connection to run.
            return new SqlCommand("SELECT min(EcnRoutingId) FROM ecn_prouting", null);
        }

        /// <summary>
        /// Previous record: the largest id below the current one. For ids 5, 8 and 12, current 8
        /// gives 5; current 5 gives NULL, which ExecuteScalar returns as DBNull.Value.
        /// </summary>
        protected SqlCommand _newPrevRoutingId()
        {
            // @CurrentId need not exist in the table. Current 10 with ids 5, 8 and 12 still gives
            // 8.
            SqlCommand command = new SqlCommand("SELECT max(EcnRoutingId) FROM ecn_prouting WHERE EcnRoutingId < @CurrentId", null);
            command.Parameters.Add(new SqlParameter("@CurrentId", System.Data.SqlDbType.Int, 10));
            return command;
        }

        /// <summary>
        /// Next record: the smallest id above the current one. For ids 5, 8 and 12, current 8 gives
        /// 12; current 12 gives NULL, so the caller must treat DBNull.Value as the end of the list.
        /// </summary>
        protected SqlCommand _newNextRoutingId()
        {
            // Strict greater-than, so the current id itself is never returned.
            SqlCommand command = new SqlCommand("SELECT min(EcnRoutingId) FROM ecn_prouting WHERE EcnRoutingId > @CurrentId", null);
            command.Parameters.Add(new SqlParameter("@CurrentId", System.Data.SqlDbType.Int, 10));
            return command;
        }
        /// <summary>
        /// Last record: the highest EcnRoutingId, or NULL for an empty table.
        /// </summary>
        protected SqlCommand _newLastRoutingId()
        {
            return new SqlCommand("SELECT max(EcnRoutingId) FROM ecn_prouting", null);
        }
        /// <summary>
        /// Counts header rows for a part and version whose RType is 1, so the result is 0 when none
        /// exist. Rows with another RType never add to it, and duplicate rows raise the count above
        /// 1.
        /// </summary>
        protected SqlCommand _newIsValidPartVersion()
        {
            // Built with the one-argument constructor, so the connection is null, as in the other
            // methods.
            SqlCommand command = new SqlCommand("select count(1) from ecn_prouting where PartId = @PartId and Version = @Version and RType = 1");
            command.Parameters.Add(new SqlParameter("@PartId", System.Data.SqlDbType.Int, 4));
            command.Parameters.Add(new SqlParameter("@Version", System.Data.SqlDbType.Int, 4));
            return command;
        }

        /// <summary>
        /// Same query as the parameterless first-id method. It also records the creator column in
        /// the caller's Hashtable for whoever reads it afterwards.
        /// </summary>
        protected SqlCommand _newFirstRoutingId(Hashtable controlParams)
        {
            SqlCommand command = new SqlCommand("SELECT min(EcnRoutingId) FROM ecn_prouting", null);
            // A null table is skipped, so callers may pass null and get the plain command. The
            // indexer assignment replaces any earlier "KeyUser" entry.
            if (controlParams != null)
                controlParams["KeyUser"] = "ecn_prouting.CreateUser";
            return command;
        }

        protected SqlCommand _newPrevRoutingId(Hashtable controlParams)
        {
            SqlCommand command = new SqlCommand("SELECT max(EcnRoutingId) FROM ecn_prouting WHERE EcnRoutingId < @CurrentId", null);
            command.Parameters.Add(new SqlParameter("@CurrentId", System.Data.SqlDbType.Int, 10));
            // The value names the table-qualified CreateUser column of ecn_prouting. The four
            // Hashtable overloads all store the same string.
            if (controlParams != null)
                controlParams["KeyUser"] = "ecn_prouting.CreateUser";
            return command;
        }

        protected SqlCommand _newNextRoutingId(Hashtable controlParams)
        {
            SqlCommand command = new SqlCommand("SELECT min(EcnRoutingId) FROM ecn_prouting WHERE EcnRoutingId > @CurrentId", null);
            command.Parameters.Add(new SqlParameter("@CurrentId", System.Data.SqlDbType.Int, 10));
            if (controlParams != null)
                controlParams["KeyUser"] = "ecn_prouting.CreateUser";
            return command;
        }
        /// <summary>
        /// Same query as the parameterless last-id method, with the same optional "KeyUser" entry;
        /// a null control table is skipped.
        /// </summary>
        protected SqlCommand _newLastRoutingId(Hashtable controlParams)
        {
            SqlCommand command = new SqlCommand("SELECT max(EcnRoutingId) FROM ecn_prouting", null);
            if (controlParams != null)
                controlParams["KeyUser"] = "ecn_prouting.CreateUser";
            return command;
        }
    }
}

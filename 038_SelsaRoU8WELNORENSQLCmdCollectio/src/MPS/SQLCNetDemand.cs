/*
 * Builds the SqlCommands for planned orders in mps_netdemand. Each load runs the shared Select
 * with its own condition and order. Load commands name their parameters in the text but add none,
 * so the caller supplies them. Save commands add their parameters through __Bind, tied to the row
 * columns, so a data adapter can fill them from each DataRow. Update and delete find the row by
 * its original DemandId and Ufts.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
    /// <summary>
    /// The planned orders (mps_netdemand) with their item (n the order, p its part, v its inventory):
    /// loads by id, plan code, order line and composite criteria, and the row commands of a save.
    /// </summary>
    public class SQLCNetDemand : SqlCmdCollection
    {
        /// <summary>
        /// Ufts and the part and inventory columns are read here but are not in __columns, so a
        /// save never writes them.
        /// </summary>
        private const string Select = "select n.DemandId, n.PartId, n.SoType, n.SoDId, n.SoId, n.SoCode, n.SoSeq, n.PlanCode, n.DueDate, n.StartDate, n.PlanQty, n.CrdQty,"
            + " n.SupplyType, n.SchId, n.Ufts, n.LUSD, n.LUCD, n.ManualFlag, n.DelFlag, n.ModifyFlag, n.SrpSoDId, n.SrpSoType, n.ProjectId, n.Status, n.FirmDate, n.FirmUser,"
            + " n.DemandCode, n.ProcQty, n.SupplyingPCode, n.SupplyingRCode, p.InvCode, v.InvAddCode, v.InvName, v.InvStd, v.ComUnitCode, v.IsRem, v.Police,"
            + " p.Free1, p.Free2, p.Free3, p.Free4, p.Free5, p.Free6, p.Free7, p.Free8, p.Free9, p.Free10, v.PersonCode as Planner, p.BasEngineerFigNo,"
            + " p.MinQty, p.MulQty, p.FixQty, p.SafeQty"
            + " from mps_netdemand n inner join bas_part p on p.PartId = n.PartId inner join v_bas_inventory v on v.InvCode = p.InvCode ";

        protected SqlCommand _newLoadByDemandId()
        {
            return new SqlCommand(Select + " where n.DemandId = @demandId");
        }

        protected SqlCommand _newLoadByPlanCode()
        {
            return new SqlCommand(Select + " where n.PlanCode = @planCode");
        }

        protected SqlCommand _newLoadBySoDId()
        {
            return new SqlCommand(Select + " where n.SoDId = @SoDId and n.SoType = @SoType order by n.PlanCode");
        }

        protected SqlCommand _newLoadBySoCode_so()
        {
            // SoType 1 only; _newLoadBySoCode_fo below takes every other SoType for the same code.
            return new SqlCommand(Select + " where n.SoType = 1 and n.SoCode = @SoCode order by n.SoSeq, n.PlanCode");
        }

        protected SqlCommand _newLoadBySoCode_fo()
        {
            return new SqlCommand(Select + " where n.SoType <> 1 and n.SoCode = @SoCode order by n.SoSeq, n.PlanCode");
        }

        /// <summary>The orders of a plan code, limited by the criteria text the DAC builds from the screen's conditions (PartInfo, ordered).</summary>
        protected SqlCommand _newLoadByCompositeCondition(Hashtable controlParams)
        {
            // Without controlParams the orders are only sorted. Otherwise PartInfo is appended
            // right after the plan-code test, so it must carry on with "and ..." and/or "order by
            // ...".
            string criteria = controlParams == null ? " order by n.PlanCode" : (string)controlParams["PartInfo"];
            // A null or empty @PlanCode makes the coalesce test true, so every plan code passes.
            return new SqlCommand(Select + " where (coalesce(@PlanCode, '') = '' or n.PlanCode = @PlanCode) " + criteria);
        }

        /// <summary>The orders of the ids the DAC lists (IdInfo, ordered).</summary>
        protected SqlCommand _newLoadByIds(Hashtable controlParams)
        {
            // "1 = 1" lets IdInfo begin with "and". controlParams must not be null here.
            return new SqlCommand(Select + " where 1 = 1 " + (string)controlParams["IdInfo"]);
        }

        /// <summary>The planner of a part: its inventory's person in charge.</summary>
        protected SqlCommand _newGetPlanner()
        {
            return new SqlCommand("select v.PersonCode as Planner, e.cPersonName as PlannerName from bas_part p inner join v_bas_inventory v on v.InvCode = p.InvCode"
                + " left join Person e on e.cPersonCode = v.PersonCode where p.PartId = @PartId");
        }

        /// <summary>
        /// The 28 columns a save writes, in the same order for the insert's column list, its values
        /// and the update's set list.
        /// </summary>
        private static readonly string[] __columns = { "PartId", "SoType", "SoDId", "SoId", "SoCode", "SoSeq", "PlanCode", "DueDate", "StartDate", "PlanQty", "CrdQty", "SupplyType", "SchId",
            "LUSD", "LUCD", "ManualFlag", "DelFlag", "ModifyFlag", "SrpSoDId", "SrpSoType", "ProjectId", "Status", "FirmDate", "FirmUser", "DemandCode", "ProcQty", "SupplyingPCode", "SupplyingRCode" };

        /// <summary>Binds @c to the column c of the row (its current value, or its original one).</summary>
        private static void __Bind(SqlCommand cmd, string column, DataRowVersion version)
        {
            // Every column is sent as a variant except Ufts, which is typed as a timestamp for the
            // comparison in the where clauses.
            SqlParameter parameter = cmd.Parameters.Add("@" + column, column == "Ufts" ? SqlDbType.Timestamp : SqlDbType.Variant);
            parameter.SourceColumn = column;
            parameter.SourceVersion = version;
        }

        protected SqlCommand _newDefaultInsertNetDemand()
        {
            // For example, the first two columns give "insert into mps_netdemand (DemandId,
            // PartId, ...) values (@DemandId, @PartId, ...)".
            SqlCommand cmd = new SqlCommand("insert into mps_netdemand (DemandId, " + string.Join(", ", __columns) + ") values (@DemandId, @" + string.Join(", @", __columns) + ")");
            __Bind(cmd, "DemandId", DataRowVersion.Current);
            foreach (string column in __columns) __Bind(cmd, column, DataRowVersion.Current);
            return cmd;
        }

        /// <summary>Updates a planned order while it is as it was read (Ufts).</summary>
        protected SqlCommand _newDefaultUpdateNetDemand()
        {
            SqlCommand cmd = new SqlCommand();
            string[] sets = new string[__columns.Length];
            for (int i = 0; i < __columns.Length; i++) sets[i] = __columns[i] + " = @" + __columns[i];
            // DemandId is not in the set list, so the key never changes. If the row was changed
            // since it was read, Ufts no longer matches and no row is updated, which a data
            // adapter reports as a concurrency violation.
            cmd.CommandText = "update mps_netdemand set " + string.Join(", ", sets) + " where DemandId = @DemandId and Ufts = @Ufts";
            foreach (string column in __columns) __Bind(cmd, column, DataRowVersion.Current);
            // Bound to the original version so the row is found by the key and Ufts it was loaded
            // with.
            __Bind(cmd, "DemandId", DataRowVersion.Original);
            __Bind(cmd, "Ufts", DataRowVersion.Original);
            return cmd;
        }

        protected SqlCommand _newDefaultDeleteNetDemand()
        {
            // The delete matches on the same original DemandId and Ufts, so a row changed since it
            // was read is not deleted.
            SqlCommand cmd = new SqlCommand("delete from mps_netdemand where DemandId = @DemandId and Ufts = @Ufts");
            __Bind(cmd, "DemandId", DataRowVersion.Original);
            __Bind(cmd, "Ufts", DataRowVersion.Original);
            return cmd;
        }
    }
}

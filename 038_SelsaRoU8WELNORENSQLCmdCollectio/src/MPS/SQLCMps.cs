/*
 * Builds the SqlCommand objects for the plan's queries and stored-procedure calls, one factory
 * method a query, each returning a command whose named parameters the caller must fill before
 * running it. Shared SQL pieces are kept as constants and joined to each query by concatenation,
 * or by string.Format where the same query runs on mps_schedule or mps_schedulebak. Two methods
 * also use the control parameter table: one turns its id list into generated parameters, and the
 * other writes a key column name into it. The temp-table commands work only on one open
 * connection, so the create must run before the commands that read the table and the delete after
 * them.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
    /// <summary>
    /// The queries of the MPS/MRP screens and of the plan run steps that DACMps names. Values go
    /// in as the parameters DACMps gives by name; a list of ids a DAC hands over as a control
    /// parameter ("(1,2,3)") goes in as one parameter an id. "Org" commands read the backup of
    /// the last run (mps_schedulebak) where the others read the current schedule.
    /// </summary>
    public class SQLCMps : SqlCmdCollection
    {
        /// <summary>
        /// {0} is the alias of the table holding PartId; the join brings in the aliases p and v
        /// that the queries' columns and filters use, and the spaces at both ends let it sit
        /// between any two clauses.
        /// </summary>
        private const string PartJoin = " inner join bas_part p on p.PartId = {0}.PartId inner join v_bas_inventory v on v.InvCode = p.InvCode ";

        /// <summary>The ids of a control parameter "(1,2,3)" as the parameters @Id0, @Id1, ... of the command; "(-1)" when there are none.</summary>
        private static string __IdList(SqlCommand cmd, Hashtable controlParams, string key)
        {
            // A missing table, a missing key or a non-string value all leave the list null, which
            // ends as "(-1)".
            string list = controlParams == null ? null : controlParams[key] as string;
            StringBuilder names = new StringBuilder();
            int n = 0;
            // Brackets and spaces are trimmed only at the ends, so "(1, 2,x)" splits into "1", "
            // 2" and "x".
            foreach (string part in (list ?? string.Empty).Trim('(', ')', ' ').Split(','))
            {
                int id;
                // Text that is not an integer is skipped, so only generated parameter names, never
                // the list's own text, reach the SQL.
                if (!int.TryParse(part.Trim(), out id)) continue;
                // The counter grows only for accepted ids, so with key "Ids" the list "(5,x,7)"
                // gives @Ids0 = 5 and @Ids1 = 7.
                string name = "@" + key + n++;
                names.Append(names.Length > 0 ? ", " : string.Empty).Append(name);
                cmd.Parameters.AddWithValue(name, id);
            }
            // With no accepted id the result is "(-1)", so the "in" clause still parses.
            return "(" + (names.Length > 0 ? names.ToString() : "-1") + ")";
        }

        #region references of the forecasts

        protected SqlCommand _newISFOExistByFVId()
        {
            // A count of 0 means the version has no forecast.
            return new SqlCommand("select count(1) from mps_forecast where FVersionId = @id");
        }

        protected SqlCommand _newISFVIdBeReferenced()
        {
            // coalesce turns the empty max into -1, so -1 means no forecast uses the version;
            // otherwise the highest such ForecastId comes back.
            return new SqlCommand("select coalesce(max(ForecastId), -1) from mps_forecast where FVersionId = @id");
        }

        protected SqlCommand _newISFOIdBeReferenced()
        {
            // A forecast counts as referenced once any of its lines is named by a schedule line of
            // demand type 3 through RefDocDId; the result is then the forecast id itself, else -1.
            return new SqlCommand("select coalesce(max(ForecastId), -1) from mps_forecastdetail d where d.ForecastId = @id and exists (select 1 from mps_schedule s where s.DemType = 3 and s.RefDocDId = d.ForecastDId)");
        }

        protected SqlCommand _newISFODIdBeReferenced()
        {
            // Same test for one forecast line: it returns the line id when a schedule line of type
            // 3 refers to it, else -1.
            return new SqlCommand("select coalesce(max(ForecastDId), -1) from mps_forecastdetail d where d.ForecastDId = @id and exists (select 1 from mps_schedule s where s.DemType = 3 and s.RefDocDId = d.ForecastDId)");
        }

        protected SqlCommand _newGetFOIdByFDataId()
        {
            // An unknown FDId returns no row.
            return new SqlCommand("select ForecastId from mps_forecastdata where FDId = @fdId");
        }

        #endregion

        #region demands, items and periods

        protected SqlCommand _newGetNetDemandById(Hashtable controlParams)
        {
            SqlCommand cmd = new SqlCommand();
            // The command exists before its text because __IdList adds a parameter to it for each
            // id while the text is built; "(5,7)" under "Ids" gives "where n.DemandId in (@Ids0,
            // @Ids1)".
            cmd.CommandText = "select n.DemandId, n.PartId, p.InvCode, v.InvName, v.InvStd, n.SoType, n.SoDId, n.SoCode, n.SoSeq, n.PlanCode, n.DueDate, n.StartDate, n.PlanQty, n.CrdQty, n.SupplyType, n.Status"
                + " from mps_netdemand n" + string.Format(PartJoin, "n") + " where n.DemandId in " + __IdList(cmd, controlParams, "Ids");
            return cmd;
        }

        protected SqlCommand _newGetInventoryByPartIds()
        {
            // The inner join drops a part with no inventory row, so such a part returns nothing.
            return new SqlCommand("select p.PartId, p.InvCode, v.InvName, v.InvStd, v.InvAddCode, v.ComUnitCode, v.MpsFlag from bas_part p inner join v_bas_inventory v on v.InvCode = p.InvCode where p.PartId = @partId");
        }

        protected SqlCommand _newUSP_MP_TimeBucket()
        {
            // The procedure takes its arguments by position, so the order of @id, @sDate and
            // @eDate must match its parameters.
            return new SqlCommand("exec Usp_MP_TimeBucket @id, @sDate, @eDate");
        }

        protected SqlCommand _newGetNetDemandIdBySoDId()
        {
            // Several demand rows can share one order line and type, so the result may hold more
            // than one id.
            return new SqlCommand("select DemandId from mps_netdemand where SoDId = @soDId and SoType = @soType");
        }

        protected SqlCommand _newGetRefDoId()
        {
            // The query returns the id it was given, so it works as an existence test: any row
            // means a schedule line of that type and external flag refers to it.
            return new SqlCommand("select top 1 RefDocDId from mps_schedule where RefDocDId = @RefDocDId and DemType = @DemType and ExternalFlag = @ExternalFlag");
        }

        protected SqlCommand _newGetDefaultVTid()
        {
            // With "order by VT_ID" and "top 1" the lowest template id of the card number comes
            // back.
            return new SqlCommand("select top 1 VT_ID from vouchertemplates where VT_CardNumber = @CardNum order by VT_ID");
        }

        protected SqlCommand _newGetPlanPeriodSDate()
        {
            // The anchor date is read by plan type; no row comes back if that type has no
            // parameter row.
            return new SqlCommand("select AnchorDate from mps_parameter where PType = @MpsFlag");
        }

        #endregion

        #region demand selections of the plan run

        /// <summary>
        /// The base of every demand selection below: it ends before any where clause so each method
        /// adds its own, and distinct keeps each DemandId once.
        /// </summary>
        private const string DemandSelect = "select distinct n.DemandId from mps_netdemand n" + " inner join bas_part p on p.PartId = n.PartId inner join v_bas_inventory v on v.InvCode = p.InvCode ";
        private const string DemandDates = " and (@flag = 'A' or n.DueDate between @sDate and @eDate)";

        protected SqlCommand _newGetDemandIdByInv()
        {
            StringBuilder sql = new StringBuilder(DemandSelect);
            // An empty bound leaves that end open: @sInvCode = '' and @eInvCode = 'B' take every
            // code up to 'B'.
            sql.Append(" where (@sInvCode = '' or p.InvCode >= @sInvCode) and (@eInvCode = '' or p.InvCode <= @eInvCode)");
            // Adds ten pairs, @SFree1/@EFree1 to @SFree10/@EFree10, so the caller must supply all
            // twenty; coalesce lets a null bound count as empty.
            for (int i = 1; i <= 10; i++)
            {
                sql.AppendFormat(" and (coalesce(@SFree{0}, '') = '' or p.Free{0} >= @SFree{0}) and (coalesce(@EFree{0}, '') = '' or p.Free{0} <= @EFree{0})", i);
            }
            sql.Append(" and (@sSoCode = '' or n.SoCode >= @sSoCode) and (@eSoCode = '' or n.SoCode <= @eSoCode)");
            // The range on the external code only limits lines of SoType 2; lines of other types
            // pass.
            sql.Append(" and (@sExCode = '' or n.SoType <> 2 or n.SoCode >= @sExCode) and (@eExCode = '' or n.SoType <> 2 or n.SoCode <= @eExCode)");
            sql.Append(" and (@sPerson = '' or v.PersonCode >= @sPerson) and (@ePerson = '' or v.PersonCode <= @ePerson)");
            sql.Append(" and (@sDept = '' or v.MDept >= @sDept) and (@eDept = '' or v.MDept <= @eDept)");
            // This filter is off only when @sCustCode is empty; once set, "between" needs
            // @eCustCode too, with no open upper end.
            sql.Append(" and (@sCustCode = '' or exists (select 1 from so_somain m where m.cSOCode = n.SoCode and m.cCusCode between @sCustCode and @eCustCode))");
            // The due-date range has no empty case and always applies, and DemandDates may narrow
            // the same column again.
            sql.Append(" and n.DueDate between @sDueDate and @eDueDate");
            sql.Append(DemandDates);
            return new SqlCommand(sql.ToString());
        }

        protected SqlCommand _newGetDemandIdByEmp()
        {
            // Planner range only, with no open end; both bounds are needed.
            return new SqlCommand(DemandSelect + " where v.PersonCode between @sPerson and @ePerson" + DemandDates);
        }

        protected SqlCommand _newGetDemandIdByDep()
        {
            // Same shape as the planner selection, on the item's department.
            return new SqlCommand(DemandSelect + " where v.MDept between @sDept and @eDept" + DemandDates);
        }

        protected SqlCommand _newGetDemandIdByOrd()
        {
            return new SqlCommand(DemandSelect + " where n.SoType = 1 and n.SoCode + right('0000' + cast(n.SoSeq as varchar), 4) between @sSoCode + right('0000' + cast(@sSoSeq as varchar), 4) and @eSoCode + right('0000' + cast(@eSoSeq as varchar), 4)" + DemandDates);
        }

        protected SqlCommand _newGetDemandIdByTrd()
        {
            // The same composite range for lines of SoType 2.
            return new SqlCommand(DemandSelect + " where n.SoType = 2 and n.SoCode + right('0000' + cast(n.SoSeq as varchar), 4) between @sSoCode + right('0000' + cast(@sSoSeq as varchar), 4) and @eSoCode + right('0000' + cast(@eSoSeq as varchar), 4)" + DemandDates);
        }

        protected SqlCommand _newGetMrpErrorData()
        {
            // Reads every stored error row, ordered by project.
            return new SqlCommand("select e.* from mps_error e order by e.ProjectId");
        }

        #endregion

        #region available quantities

        protected SqlCommand _newCreatInvUseableQtyTempTable()
        {
            // A # table lives only for the connection that makes it; the existence test lets the
            // command run again on the same connection without failing.
            return new SqlCommand("if object_id('tempdb..#mps_invuseableqty') is null create table #mps_invuseableqty (PartId int, OnHand decimal(28,6), OnOrder decimal(28,6), Allocate decimal(28,6))");
        }

        /// <summary>The stored procedure's on-hand, on-order and allocated quantities of a part come back in its output parameters.</summary>
        protected SqlCommand _newGetInvUseableQty()
        {
            SqlCommand cmd = new SqlCommand("exec Usp_MP_GetInvUseableQty");
            cmd.Parameters.Add(new SqlParameter("@v_PartId", SqlDbType.Int));
            // The three quantity parameters are set up alike.
            foreach (string name in new string[] { "@v_Onhand", "@v_Onorder", "@v_Allocate" })
            {
                SqlParameter output = cmd.Parameters.Add(name, SqlDbType.Decimal);
                // Precision 28 and scale 6 match the decimal(28,6) columns of #mps_invuseableqty.
                output.Precision = 28;
                output.Scale = 6;
                output.Direction = ParameterDirection.InputOutput;
            }
            return cmd;
        }

        protected SqlCommand _newDelInvUseableQty()
        {
            // Empties the rows but keeps the table, and does nothing if the table was never made
            // on this connection.
            return new SqlCommand("if object_id('tempdb..#mps_invuseableqty') is not null delete #mps_invuseableqty");
        }

        /// <summary>
        /// Ends inside its where clause, so each user appends an "and" condition.
        /// </summary>
        private const string CurrentStock = "select c.PartId, c.ProjectId, c.OnHand, c.OnOrder, c.Allocate, c.SafeQty, c.Rounded, c.Merge, c.VBase from mps_currentstock c where c.ProjectId = @ProjectId and c.PartId = @PartId";

        protected SqlCommand _newGetMpsCurrentStock()
        {
            // @Police = 0 turns the check off; any other value keeps the stock row only if the
            // current schedule holds a line of the same project and part for the given order line.
            return new SqlCommand(CurrentStock + " and (@Police = 0 or exists (select 1 from mps_schedule a where a.ProjectId = c.ProjectId and a.PartId = c.PartId and a.SoType = @SoType and a.SoDId = @SoDId))");
        }

        protected SqlCommand _newGetMpsCurrentStockOrg()
        {
            // The same check against the backup of the last run.
            return new SqlCommand(CurrentStock + " and (@Police = 0 or exists (select 1 from mps_schedulebak a where a.ProjectId = c.ProjectId and a.PartId = c.PartId and a.SoType = @SoType and a.SoDId = @SoDId))");
        }

        #endregion

        #region setup and check queries (MP02002, MP03002 to MP03005, MP05003, MP05004)

        /// <summary>The forecast lines of the criteria; the caller's data permissions limit them by the forecast's maker.</summary>
        protected SqlCommand _newMP02002GetIds(Hashtable controlParams)
        {
            // The key column is written into the caller's table before the command is returned,
            // and its alias f must match the query's; a null table is left alone.
            if (controlParams != null) controlParams["KeyUser"] = "f.CreateUser";
            // Some columns come back twice under a second name (MpsFlg, AvgTyp, Rounded, bActive)
            // with the same value.
            return new SqlCommand("select f.ForecastId as ForecastID, f.FoCode, f.MpsFlag, f.MpsFlag as MpsFlg, d.ForecastDId, d.PartId, p.InvCode, v.InvName, v.InvStd, d.StartDate, d.EndDate, d.FQty,"
                + " d.AvgType, d.AvgType as AvgTyp, d.AvgRounded, d.AvgRounded as Rounded, d.TBId, d.ActiveFlag, d.ActiveFlag as bActive, d.Ufts"
                + " from mps_forecast f inner join mps_forecastdetail d on d.ForecastId = f.ForecastId inner join mps_forecastvs s on s.ForecastVsId = f.FVersionId"
                + string.Format(PartJoin, "d")
                + " where d.ActiveFlag = @ActiveFlag and f.MpsFlag = @mpsFlag and (@fVersion = '' or s.Version = @fVersion)"
                + " and (@sFoCode = '' or f.FoCode >= @sFoCode) and (@eFoCode = '' or f.FoCode <= @eFoCode) and f.DocDate between @sDate and @eDate"
                + " and (@sReasonCode = '' or f.ReasonCode >= @sReasonCode) and (@eReasonCode = '' or f.ReasonCode <= @eReasonCode)"
                + " and (@sInvCode = '' or p.InvCode >= @sInvCode) and (@eInvCode = '' or p.InvCode <= @eInvCode) order by f.FoCode, d.SortSeq");
        }

        protected SqlCommand _newMP03002()
        {
            // @MRPFlag = 1 selects items whose MpsFlag is 0; any other value selects items whose
            // flag is 1.
            return new SqlCommand("select v.InvCode, v.InvName, v.InvStd, v.MpsFlag, v.PersonCode from v_bas_inventory v"
                + " where (@sInvCode = '' or v.InvCode >= @sInvCode) and (@eInvCode = '' or v.InvCode <= @eInvCode) and v.MpsFlag = case when @MRPFlag = 1 then 0 else 1 end order by v.InvCode");
        }

        protected SqlCommand _newMP03003()
        {
            // Every warehouse, with no filter.
            return new SqlCommand("select cWhCode as WhCode, cWhName as WhName, bMRP as MRPFlag from Warehouse order by cWhCode");
        }

        /// <summary>The items whose BOM a plan needs and has not (sInvAttr the item's attribute, bFlag whether it has a standard BOM).</summary>
        protected SqlCommand _newMP03004()
        {
            // bFlag is 1 when any bom_parent row has the part as parent; the query does not filter
            // on it, so items with and without a BOM both come back.
            return new SqlCommand("select v.InvCode, v.InvName, v.InvStd, v.MpsFlag, v.InvAttr as sInvAttr, bFlag = case when exists (select 1 from bom_parent b where b.ParentId = p.PartId) then 1 else 0 end"
                + " from bas_part p inner join v_bas_inventory v on v.InvCode = p.InvCode"
                + " where (@sInvCode = '' or p.InvCode >= @sInvCode) and (@eInvCode = '' or p.InvCode <= @eInvCode) order by p.InvCode");
        }

        /// <summary>The demands of the items by the order kinds chosen (a flag a kind, 1 taking it).</summary>
        protected SqlCommand _newMP03005()
        {
            return new SqlCommand("select a.PartId, p.InvCode, v.InvName, v.InvStd, v.MpsFlag, v.InvAttr, a.DemType, a.SoType, a.SoCode, a.SoSeq, a.DemDate, a.DemQty, a.Status, a.ExpCode, a.ExternalFlag"
                + " from mps_demand a" + string.Format(PartJoin, "a")
                + " where (@sInvCode = '' or p.InvCode >= @sInvCode) and (@eInvCode = '' or p.InvCode <= @eInvCode)"
                + " and (a.DemType = 8 and @COFlag = 1 or a.DemType = 9 and @EOFlag = 1 or a.DemType in (2, 3) and @FOFlag = 1 or a.DemType = 16 and @QOFlag = 1"
                + " or a.DemType = 6 and @POFlag = 1 or a.DemType = 1 and @SOFlag = 1 or a.DemType = 5 and @MOFlag = 1 or a.DemType = 4 and @FPFlag = 1) order by p.InvCode, a.DemDate");
        }

        protected SqlCommand _newMP05003()
        {
            // @sel = '' takes every order type; the code range and the line range are tested
            // apart, so the line range applies within every code in the code range.
            return new SqlCommand("select n.DemandId, n.PlanCode, n.SoCode, n.SoSeq, n.PartId, n.PlanQty, n.DueDate from mps_netdemand n"
                + " where (@sel = '' or n.SoType = @sel) and n.SoCode between @sDocCode and @eDocCode and n.SoSeq between @sDocSeq and @eDocSeq order by n.SoCode, n.SoSeq");
        }

        /// <summary>The explosion details of a plan: its schedule lines by the document kinds and states chosen.</summary>
        protected SqlCommand _newMP05004()
        {
            return new SqlCommand("select a.SchId, a.PartId, p.InvCode, v.InvName, v.InvStd, v.InvAttr, a.DemType, a.SoType, a.SoCode, a.SoSeq, a.RefDocDId, a.RefDocCode, a.RefDocSeq,"
                + " a.DemDate, a.NetQty, a.ExternalFlag, v.IsRem, Status = 0 from mps_schedule a inner join mps_planproject j on j.ProjectId = a.ProjectId inner join mps_plancode c on c.PlanCodeId = j.PlanCodeId"
                + string.Format(PartJoin, "a")
                + " where c.PlanCode = @v_PlanCode and (a.DemType = 8 and @v_Mom = 1 or a.DemType = 9 and @v_Sub = 1 or a.DemType = 6 and @v_Pur = 1 or a.DemType = 14 and @v_Plan = 1)"
                + " and a.AuditDate <= @v_AuditDate and abs(a.NetQty) >= @v_Qty and (@v_SInvCode = '' or p.InvCode >= @v_SInvCode) and (@v_EInvCode = '' or p.InvCode <= @v_EInvCode)"
                + " and (@v_Status1 = 1 or @v_Status2 = 1 or @v_Status3 = 1 or @v_Status4 = 1 or @v_Status5 = 1 or @v_Status6 = 1 or @v_Status7 = 1) order by p.InvCode, a.DemDate");
        }

        #endregion

        #region supply and demand (MP04002, MP04003, MP04004)

        /// <summary>
        /// The left joins keep a schedule line that has no stock row, order header or customer,
        /// with nulls in those columns; both the order-code range and the external-code range test
        /// a.SoCode.
        /// </summary>
        private const string SoLines = "select distinct a.SoType, a.SoCode, a.SoDId, a.SoSeq, a.PartId, p.InvCode, v.InvName, v.InvStd, v.InvAttr, v.Police, c.Rounded as iRounded, c.Merge as iMerge, m.cCusCode as CusCode, u.cCusName as CusName"
            + " from {0} a inner join bas_part p on p.PartId = a.PartId inner join v_bas_inventory v on v.InvCode = p.InvCode"
            + " left join mps_currentstock c on c.PartId = a.PartId and c.ProjectId = a.ProjectId left join so_somain m on m.cSOCode = a.SoCode left join customer u on u.cCusCode = m.cCusCode"
            + " where a.ProjectId = @ProjectId and a.MpsFlag = @mpsFlag and a.SoType = @soType and (@sSoCode = '' or a.SoCode >= @sSoCode) and (@eSoCode = '' or a.SoCode <= @eSoCode)"
            + " and (@sExCode = '' or a.SoCode >= @sExCode) and (@eExCode = '' or a.SoCode <= @eExCode) order by a.SoCode, a.SoSeq";

        protected SqlCommand _newMP04002GetSODs()
        {
            // Only the table name differs from the backup variant below.
            return new SqlCommand(string.Format(SoLines, "mps_schedule"));
        }

        protected SqlCommand _newMP04002GetSODsOrg()
        {
            return new SqlCommand(string.Format(SoLines, "mps_schedulebak"));
        }

        /// <summary>The part a schedule line's demand comes from (a stored procedure of the plan).</summary>
        protected SqlCommand _newMP04002SourcePart()
        {
            // The procedure takes its arguments by position, so their order must stay as written.
            return new SqlCommand("exec Usp_MP_MP04002SourcePart @v_ProjectId, @v_DemType, @v_PlanCode, @v_RefDocDId, @v_Version");
        }

        /// <summary>A sales order's schedule summed by the periods of a time bucket (a stored procedure of the plan).</summary>
        protected SqlCommand _newMP04002GetSchTotal()
        {
            // The part and line arguments are fixed at 0 and the order code is passed, where the
            // part variant below passes a part and line and '' for the code.
            return new SqlCommand("exec Usp_MP_GetSchTotal @v_Version, @v_ProjectId, 0, @v_SoType, 0, @v_SoCode, @v_TbCode");
        }

        /// <summary>A part's schedule summed by the periods of a time bucket (a stored procedure of the plan).</summary>
        protected SqlCommand _newMP04003GetSchTotal()
        {
            return new SqlCommand("exec Usp_MP_GetSchTotal @v_Version, @v_ProjectId, @v_PartId, @v_soType, @v_soDId, '', @v_TbCode");
        }

        /// <summary>
        /// Same shape as SoLines but one row per part, filtered by item code, extra code, name,
        /// specification and planner, each end open when empty.
        /// </summary>
        private const string Parts = "select distinct a.PartId, p.InvCode, v.InvAddCode, v.InvName, v.InvStd, v.InvAttr, v.Police, v.PersonCode as Planner, c.Rounded, c.Merge, a.MpsFlag"
            + " from {0} a inner join bas_part p on p.PartId = a.PartId inner join v_bas_inventory v on v.InvCode = p.InvCode left join mps_currentstock c on c.PartId = a.PartId and c.ProjectId = a.ProjectId"
            + " where a.ProjectId = @ProjectId and a.MpsFlag = @mpsFlag and (@sCode = '' or p.InvCode >= @sCode) and (@eCode = '' or p.InvCode <= @eCode)"
            + " and (@sInvAddCode = '' or v.InvAddCode >= @sInvAddCode) and (@eInvAddCode = '' or v.InvAddCode <= @eInvAddCode)"
            + " and (@sInvName = '' or v.InvName >= @sInvName) and (@eInvName = '' or v.InvName <= @eInvName)"
            + " and (@sInvStd = '' or v.InvStd >= @sInvStd) and (@eInvStd = '' or v.InvStd <= @eInvStd)"
            + " and (@sPlanner = '' or v.PersonCode >= @sPlanner) and (@ePlanner = '' or v.PersonCode <= @ePlanner) order by p.InvCode";

        protected SqlCommand _newMP04003GetPartIds()
        {
            return new SqlCommand(string.Format(Parts, "mps_schedule"));
        }

        protected SqlCommand _newMP04003GetPartIdsOrg()
        {
            return new SqlCommand(string.Format(Parts, "mps_schedulebak"));
        }

        protected SqlCommand _newMP04003GetPartId()
        {
            // The project test sits in the join and not in the where clause, so the part comes
            // back even without a stock row, with null stock columns.
            return new SqlCommand("select p.PartId, p.InvCode, v.InvName, v.InvStd, v.InvAttr, v.Police, c.Rounded, c.Merge from bas_part p inner join v_bas_inventory v on v.InvCode = p.InvCode"
                + " left join mps_currentstock c on c.PartId = p.PartId and c.ProjectId = @ProjectId where p.PartId = @PartId");
        }

        protected SqlCommand _newMP04003GetSoDs()
        {
            // Reads only the current schedule, never the backup.
            return new SqlCommand("select distinct a.SoType, a.SoDId, a.SoCode, a.SoSeq, a.PartId from mps_schedule a where a.SoType = @SoType and a.SoDId = @SoDId");
        }

        /// <summary>The projects of the plan codes, reasons and plan type chosen, whose plan data the clear removes.</summary>
        protected SqlCommand _newMP04004GetIds()
        {
            // @ActiveFlag = 0 takes every matching project; any other value takes only active
            // ones.
            return new SqlCommand("select j.ProjectId from mps_planproject j inner join mps_plancode c on c.PlanCodeId = j.PlanCodeId"
                + " where c.PlanType = @PlanType and (@sPlanCode = '' or c.PlanCode >= @sPlanCode) and (@ePlanCode = '' or c.PlanCode <= @ePlanCode)"
                + " and (@sReasonCode = '' or j.ReasonCode >= @sReasonCode) and (@eReasonCode = '' or j.ReasonCode <= @eReasonCode) and (@ActiveFlag = 0 or j.ActiveFlag = 1)");
        }

        #endregion

        #region pegging (MP04008)

        /// <summary>
        /// Ends with a space and no where clause, so users append either a where or a further join.
        /// </summary>
        private const string Schedule = "select a.SchId, a.ProjectId, a.PartId, p.InvCode, v.InvName, v.InvStd, v.InvAttr, a.DemType, a.SoType, a.SoDId, a.SoCode, a.SoSeq, a.RefDocDId, a.RefDocCode, a.RefDocSeq, a.DemDate, a.NetQty, a.ExternalFlag"
            + " from mps_schedule a" + " inner join bas_part p on p.PartId = a.PartId inner join v_bas_inventory v on v.InvCode = p.InvCode ";

        protected SqlCommand _newMP04008GetIds()
        {
            // @v_DocSeq = 0 takes every line of the document; any other value takes that line
            // only.
            return new SqlCommand(Schedule + " where a.ProjectId = @v_ProjectId and a.DemType = @v_SupplyType and a.RefDocCode = @v_DocCode and (@v_DocSeq = 0 or a.RefDocSeq = @v_DocSeq)");
        }

        protected SqlCommand _newMP04008GetDoc()
        {
            return new SqlCommand(Schedule + " where a.ProjectId = @v_ProjectId and a.DemType = @v_SupplyType and a.SchId = @v_SchId");
        }

        /// <summary>The demands a supply line is pegged to.</summary>
        protected SqlCommand _newGetPeggings_Source()
        {
            // Joined on DemSchId and filtered on SupSchId, so the a rows are the demand side,
            // limited to the given project.
            return new SqlCommand(Schedule + " inner join mps_pegging g on g.DemSchId = a.SchId where g.ProjectId = @v_ProjectId and g.SupSchId = @v_SchId");
        }

        /// <summary>The supplies a demand line is pegged to.</summary>
        protected SqlCommand _newGetPeggings_Trace()
        {
            // The reverse of the query above: joined on SupSchId and filtered on DemSchId, so the
            // a rows are supplies.
            return new SqlCommand(Schedule + " inner join mps_pegging g on g.SupSchId = a.SchId where g.ProjectId = @v_ProjectId and g.DemSchId = @v_SchId");
        }

        #endregion

        #region explosion details (MP04011)

        protected SqlCommand _newMP04011_OnHand()
        {
            // The stock figures without the Rounded, Merge and VBase columns and without the
            // schedule check of CurrentStock.
            return new SqlCommand("select c.PartId, c.OnHand, c.OnOrder, c.Allocate, c.SafeQty from mps_currentstock c where c.ProjectId = @ProjectId and c.PartId = @PartId");
        }

        /// <summary>The schedule lines of one kind (v_DSType: 1 sales orders, 2 forecasts, 3 released, 4 purchases, 5 subcontracts, 6 production, 7 planned, 8 replaced) in a period.</summary>
        protected SqlCommand _newMP04011_GetSchList()
        {
            // Arguments go by position and must keep this order.
            return new SqlCommand("exec Usp_MP_MP04011GetSchList @v_Version, @v_ProjectId, @v_PartId, @v_SoType, @v_SoDId, @v_StartDate, @v_EndDate, @v_DSType");
        }

        protected SqlCommand _newMP04011_GetSchTotal()
        {
            // The order type, line and code are fixed at 0, 0 and '', so the total is taken for
            // the part alone.
            return new SqlCommand("exec Usp_MP_GetSchTotal @v_Version, @v_ProjectId, @v_PartId, 0, 0, '', @v_TbCode");
        }

        protected SqlCommand _newMP04011_GetDemandPlanCode()
        {
            // Returns the code it was given when the project holds a net demand with that plan
            // code; an empty result means there is none.
            return new SqlCommand("select top 1 n.PlanCode from mps_netdemand n where n.ProjectId = @v_ProjectId and n.PlanCode = @v_RefDocCode");
        }

        #endregion
    }
}

/*
 * Builds the parameterized SqlCommand objects that read, insert, update and delete rows of the
 * mps_planproject table, plus a few special-purpose statements. Each protected virtual factory
 * method returns a new command that has its SQL text and parameter definitions but no connection,
 * transaction or values. Most parameters carry a source column and a DataRowVersion, so a
 * DataAdapter-style caller can fill them from DataRow fields. Other methods use the same
 * parameters directly, setting them by name before execution. The activation, lookup and
 * cascade-delete statements operate across mps_plancode, several mps_ tables and crp_Planproject,
 * as well as the project table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
    public class SQLCPlanProject : SqlCmdCollection
    {
        /// <summary>
        /// The constructor does no setup of its own. Every factory below builds its command fresh
        /// on each call, so callers do not share parameter state between commands.
        /// </summary>
        public SQLCPlanProject()
        {
        }

        protected virtual SqlCommand _newDefaultSelectPlanProject()
        {
            SqlCommand newCmd = null;
            // The select list aliases each column to its own name so result columns match the
            // DataTable column names used as source columns elsewhere. It also returns the
            // constant 1 AS UpdCount on every row. ProcDate is read here but is not written by the
            // insert or update commands in this class.
            newCmd = new SqlCommand("SELECT aa.ProjectId AS ProjectId, aa.DSType AS DSType, " +
"aa.ActiveFlag AS ActiveFlag, aa.PlanCodeId AS PlanCodeId," +
"aa.PeggingFlag AS PeggingFlag, aa.AnchorDate AS AnchorDate, " +
"aa.EndDate AS EndDate, aa.TbId AS TbId, aa.TfId AS TfId, " +
"aa.FVersionId AS FVersionId , aa.PastDuePeriod AS PastDuePeriod," +
"aa.PlanPeriod AS PlanPeriod,aa.ReplaceFlag AS ReplaceFlag, " +
"aa.CreateDate AS CreateDate,aa.CreateUser AS CreateUser," +
"aa.ModifyDate AS ModifyDate, aa.ModifyUser AS ModifyUser," +
"aa.VTid As VTid, aa.Define1 AS Define1, " +
"aa.Define2 AS Define2, aa.Define3 AS Define3, aa.Define4 AS Define4, " +
"aa.Define5 AS Define5, aa.Define6 AS Define6, aa.Define7 AS Define7, " +
"aa.Define8 AS Define8, aa.Define9 AS Define9, aa.Define10 AS Define10, " +
"aa.Define11 AS Define11, aa.Define12 AS Define12, aa.Define13 AS Define13, " +
"aa.Define14 AS Define14, aa.Define15 AS Define15, aa.Define16 AS Define16 ," +
"aa.ReasonCode AS ReasonCode,1 AS UpdCount," +
"aa.MpsProjectId As MpsProjectId,aa.MrpProjectId As MrpProjectId," +
"aa.ProcDate,aa.SubstituteFlag,aa.DefActiveFlag, " +
"aa.TFPrioty,aa.OpeningStock,aa.PastDueProc,aa.ShpConsmpFlag " +

//表
"FROM mps_planproject aa " +
//条件
" WHERE aa.ProjectId = @ProjectId" );

            // This SqlParameter overload takes name, type, size, direction, nullability,
            // precision, scale, source column, row version and value. Here that is Int of size 4
            // and precision 10, bound to the ProjectId column, with no initial value.
            newCmd.Parameters.Add(new SqlParameter("@ProjectId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "ProjectId", DataRowVersion.Default, null));

            return newCmd;
        }

        /// <summary>
        /// Builds the row insert. ProjectId is part of the column list, so the caller supplies the
        /// key value rather than this statement generating it.
        /// </summary>
        protected virtual SqlCommand _newDefaultInsertPlanProject()
        {
            SqlCommand newCmd = null;

            // The column list and the values list must stay in matching order, column for column.
            // SqlClient binds parameters by name, not by position, so the order of the Add calls
            // below does not need to follow this text.
            newCmd = new SqlCommand("INSERT INTO mps_planproject (ProjectId, DSType, " +
"ActiveFlag, PlanCodeId, PeggingFlag, AnchorDate, EndDate, TbId, TfId, " +
"FVersionId, PastDuePeriod, PlanPeriod, ReplaceFlag, CreateDate, CreateUser," +
"ModifyDate,ModifyUser,VTid , " +
"Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, " +
"Define9, Define10, Define11, Define12, Define13, Define14, Define15, " +
"Define16 ,ReasonCode,MpsProjectId,MrpProjectId,SubstituteFlag,DefActiveFlag, " +
"TFPrioty,OpeningStock,PastDueProc,ShpConsmpFlag) " +
"values (@ProjectId, @DSType, @ActiveFlag, @PlanCodeId, @PeggingFlag, " +
"@AnchorDate, @EndDate, @TbId, @TfId, @FVersionId, @PastDuePeriod, " +
"@PlanPeriod, @ReplaceFlag, @CreateDate, @CreateUser,@ModifyDate,@ModifyUser,@VTid , " +
"@Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, " +
"@Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, " +
"@Define16 ,@ReasonCode,@MpsProjectId,@MrpProjectId,@SubstituteFlag,@DefActiveFlag," +
"@TFPrioty,@OpeningStock,@PastDueProc,@ShpConsmpFlag)");


            // Every insert parameter reads DataRowVersion.Current, so a newly added DataRow
            // supplies the values it holds at update time.
            newCmd.Parameters.Add(new SqlParameter("@ProjectId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "ProjectId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@MpsProjectId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "MpsProjectId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@MrpProjectId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "MrpProjectId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@DSType", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "DSType", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@ActiveFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "ActiveFlag", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@PlanCodeId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "PlanCodeId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@PeggingFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "PeggingFlag", DataRowVersion.Current, null));
            // DateTime parameters use size 8, precision 23 and scale 3, which describes the SQL
            // Server datetime type.
            newCmd.Parameters.Add(new SqlParameter("@AnchorDate", SqlDbType.DateTime, 8, ParameterDirection.Input, 
true, 23, 3, "AnchorDate", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@EndDate", SqlDbType.DateTime, 8, ParameterDirection.Input, 
true, 23, 3, "EndDate", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "TbId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "TfId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@FVersionId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "FVersionId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "VTid", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@PastDuePeriod", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "PastDuePeriod", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@PlanPeriod", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "PlanPeriod", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@ReplaceFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "ReplaceFlag", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@CreateDate", SqlDbType.DateTime, 8, ParameterDirection.Input, 
true, 23, 3, "CreateDate", DataRowVersion.Current, null));
            // User-name parameters are NVarChar(20). Any length limit is set by this declared size
            // and by the table column.
            newCmd.Parameters.Add(new SqlParameter("@CreateUser", SqlDbType.NVarChar, 20, ParameterDirection.Input, 
true, 0, 0, "CreateUser", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime, 8, ParameterDirection.Input, 
true, 23, 3, "CreateDate", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar, 20, ParameterDirection.Input, 
true, 0, 0, "CreateUser", DataRowVersion.Current, null));
            // The statement uses @Define1 through @Define16, and no Add call in this method names
            // them. The helper call sits at the point in the list where those columns appear.
            CommonCMDParameters.Add_Define_Head(newCmd);
            newCmd.Parameters.Add(new SqlParameter("@ReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, 
true, 0, 0, "ReasonCode", DataRowVersion.Current, null));
			// The trailing flag columns use Bit, while TFPrioty and OpeningStock use TinyInt with
			// precision 3. A value given for a TinyInt parameter must therefore fit in 0 to 255.
			newCmd.Parameters.Add(new SqlParameter("@SubstituteFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "SubstituteFlag", DataRowVersion.Current, null));
			newCmd.Parameters.Add(new SqlParameter("@DefActiveFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "DefActiveFlag", DataRowVersion.Current, null));
			newCmd.Parameters.Add(new SqlParameter("@TFPrioty", SqlDbType.TinyInt, 1, ParameterDirection.Input, 
true, 3, 0, "TFPrioty", DataRowVersion.Current, null));
			newCmd.Parameters.Add(new SqlParameter("@OpeningStock", SqlDbType.TinyInt, 1, ParameterDirection.Input, 
true, 3, 0, "OpeningStock", DataRowVersion.Current, null));
			newCmd.Parameters.Add(new SqlParameter("@PastDueProc", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "PastDueProc", DataRowVersion.Current, null));
			newCmd.Parameters.Add(new SqlParameter("@ShpConsmpFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "ShpConsmpFlag", DataRowVersion.Current, null));
            return newCmd;
        }

        /// <summary>
        /// Builds the full-row update, which rewrites every listed column of the row matched by
        /// ProjectId. This includes CreateDate and CreateUser, so a caller must pass their existing
        /// values or they will be overwritten.
        /// </summary>
        protected virtual SqlCommand _newDefaultUpdatePlanProject()
        {
            SqlCommand newCmd = null;
            // ProjectId appears only in the WHERE clause. The key itself is never changed by this
            // statement.
            newCmd = new SqlCommand("UPDATE mps_planproject SET DSType = @DSType, ActiveFlag = @ActiveFlag, " +
"PlanCodeId=@PlanCodeId,PeggingFlag = @PeggingFlag, AnchorDate = @AnchorDate, " +
"EndDate = @EndDate, TbId = @TbId, TfId = @TfId, FVersionId = @FVersionId, VTid=@VTid," +
"PastDuePeriod = @PastDuePeriod, PlanPeriod = @PlanPeriod, ReplaceFlag = @ReplaceFlag, " +
"CreateDate = @CreateDate, CreateUser = @CreateUser,ModifyDate=@ModifyDate,ModifyUser=@ModifyUser , " +
"Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, " +
"Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, " +
"Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, " +
"Define16 = @Define16 ,ReasonCode=@ReasonCode,MpsProjectId=@MpsProjectId,MrpProjectId=@MrpProjectId," +
"SubstituteFlag=@SubstituteFlag,DefActiveFlag=@DefActiveFlag, " +
"TFPrioty=@TFPrioty,OpeningStock=@OpeningStock,PastDueProc=@PastDueProc,ShpConsmpFlag=@ShpConsmpFlag " +
"WHERE ProjectId = @ProjectId ");

            newCmd.Parameters.Add(new SqlParameter("@DSType", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "DSType", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@ActiveFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "ActiveFlag", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@PlanCodeId", SqlDbType.Int, 4, ParameterDirection.Input,
false, 10, 0, "PlanCodeId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@PeggingFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "PeggingFlag", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@AnchorDate", SqlDbType.DateTime, 8, ParameterDirection.Input, 
true, 23, 3, "AnchorDate", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@EndDate", SqlDbType.DateTime, 8, ParameterDirection.Input, 
true, 23, 3, "EndDate", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@TbId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "TbId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@TfId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "TfId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@FVersionId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "FVersionId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@VTid", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "VTid", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@PastDuePeriod", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "PastDuePeriod", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@PlanPeriod", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "PlanPeriod", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@ReplaceFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "ReplaceFlag", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@CreateDate", SqlDbType.DateTime, 8, ParameterDirection.Input, 
true, 23, 3, "CreateDate", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@CreateUser", SqlDbType.NVarChar, 20, ParameterDirection.Input, 
true, 0, 0, "CreateUser", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime, 8, ParameterDirection.Input, 
true, 23, 3, "ModifyDate", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar, 20, ParameterDirection.Input, 
true, 0, 0, "ModifyUser", DataRowVersion.Current, null));
            // As in the insert, the @Define1 to @Define16 names used in the SET list are not added
            // by any Add call here. This helper call is placed where those columns fall in the
            // list.
            CommonCMDParameters.Add_Define_Head(newCmd);
            newCmd.Parameters.Add(new SqlParameter("@ReasonCode", SqlDbType.NVarChar, 10, ParameterDirection.Input, 
true, 0, 0, "ReasonCode", DataRowVersion.Current, null));

            // @ProjectId uses DataRowVersion.Original, so a bound row is matched by the key it had
            // when it was loaded. If ProjectId was edited in memory from 10 to 11, the statement
            // still updates row 10.
            newCmd.Parameters.Add(new SqlParameter("@ProjectId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "ProjectId", DataRowVersion.Original, null));
            newCmd.Parameters.Add(new SqlParameter("@MpsProjectId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "MpsProjectId", DataRowVersion.Current, null));
            newCmd.Parameters.Add(new SqlParameter("@MrpProjectId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "MrpProjectId", DataRowVersion.Current, null));
			newCmd.Parameters.Add(new SqlParameter("@SubstituteFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "SubstituteFlag", DataRowVersion.Current, null));
			newCmd.Parameters.Add(new SqlParameter("@DefActiveFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "DefActiveFlag", DataRowVersion.Current, null));
			newCmd.Parameters.Add(new SqlParameter("@TFPrioty", SqlDbType.TinyInt, 1, ParameterDirection.Input, 
true, 3, 0, "TFPrioty", DataRowVersion.Current, null));
			newCmd.Parameters.Add(new SqlParameter("@OpeningStock", SqlDbType.TinyInt, 1, ParameterDirection.Input, 
true, 3, 0, "OpeningStock", DataRowVersion.Current, null));
			newCmd.Parameters.Add(new SqlParameter("@PastDueProc", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "PastDueProc", DataRowVersion.Current, null));
			newCmd.Parameters.Add(new SqlParameter("@ShpConsmpFlag", SqlDbType.Bit, 1, ParameterDirection.Input, 
true, 3, 0, "ShpConsmpFlag", DataRowVersion.Current, null));
			return newCmd;
        }

        /// <summary>
        /// Builds the delete used for removed rows. It filters by PlanCodeId, not ProjectId, so one
        /// execution removes every mps_planproject row that shares the plan code.
        /// </summary>
        protected virtual SqlCommand _newDefaultDeletePlanProject()
        {
            SqlCommand newCmd = null;
            newCmd = new SqlCommand("DELETE FROM mps_planproject WHERE (PlanCodeId = @PlanCodeId)");
            // Original version is used because a deleted DataRow exposes only its original values.
            // A row loaded with PlanCodeId 3 therefore deletes all projects whose PlanCodeId is 3.
            newCmd.Parameters.Add(new SqlParameter("@PlanCodeId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "PlanCodeId", DataRowVersion.Original, null));
            return newCmd;
        }

        /// <summary>
        /// Builds a key lookup by plan code. Several projects can share a PlanCodeId, so the result
        /// can be zero, one or many rows of ProjectId.
        /// </summary>
        protected virtual SqlCommand _newGetIdByPlanCodeId()
        {
            SqlCommand newCmd = null;
            newCmd = new SqlCommand("select ProjectId from mps_planproject where PlanCodeId = @PlanCodeId");
            newCmd.Parameters.Add(new SqlParameter("@PlanCodeId", SqlDbType.Int, 4, ParameterDirection.Input, 
false, 10, 0, "PlanCodeId", DataRowVersion.Current, null));
            return newCmd;
        }

        /// <summary>
        /// Builds an unfiltered read of the whole table. It has the same column list and aliases as
        /// the single-row select, so both can fill the same DataTable shape. It has no parameters.
        /// </summary>
        protected virtual SqlCommand _newRetrieveAll()
        {
            SqlCommand newCmd = new SqlCommand("SELECT aa.ProjectId AS ProjectId, " +
"aa.DSType AS DSType, aa.ActiveFlag AS ActiveFlag, aa.PlanCodeId AS PlanCodeId," +
"aa.PeggingFlag AS PeggingFlag, aa.AnchorDate AS AnchorDate, aa.EndDate AS EndDate, " +
"aa.TbId AS TbId, aa.TfId AS TfId, aa.FVersionId AS FVersionId , " +
"aa.PastDuePeriod AS PastDuePeriod,aa.PlanPeriod AS PlanPeriod,aa.ReplaceFlag AS ReplaceFlag, " +
"aa.CreateDate AS CreateDate,aa.CreateUser AS CreateUser,aa.ModifyDate AS ModifyDate, " +
"aa.ModifyUser AS ModifyUser,aa.VTid As VTid, aa.Define1 AS Define1, aa.Define2 AS Define2, " +
"aa.Define3 AS Define3, aa.Define4 AS Define4, aa.Define5 AS Define5, aa.Define6 AS Define6, " +
"aa.Define7 AS Define7, aa.Define8 AS Define8, aa.Define9 AS Define9, aa.Define10 AS Define10, " +
"aa.Define11 AS Define11, aa.Define12 AS Define12, aa.Define13 AS Define13, aa.Define14 AS Define14, " +
"aa.Define15 AS Define15, aa.Define16 AS Define16 ,aa.ReasonCode AS ReasonCode,1 AS UpdCount,"+
"aa.MpsProjectId As MpsProjectId,aa.MrpProjectId As MrpProjectId,aa.ProcDate,aa.SubstituteFlag,aa.DefActiveFlag, " +
"aa.TFPrioty,aa.OpeningStock,aa.PastDueProc,aa.ShpConsmpFlag " +
"FROM mps_planproject aa");
            return newCmd;
        }

        /// <summary>
        /// Finds the active projects for one plan type by joining each project to its plan code.
        /// The comma join with the PlanCodeId equality in WHERE acts as an inner join, so a project
        /// whose plan code has no mps_plancode row is never returned.
        /// </summary>
        protected virtual SqlCommand _newGetIdByActiveFlag()
        {
            SqlCommand newCmd = null;
            // Only rows with ActiveFlag = 1 qualify. If several projects of the same type are
            // flagged active, all of their ids are returned.
            newCmd = new SqlCommand("Select ProjectId From mps_planproject j,mps_plancode p Where j.ActiveFlag=1 " +
                "And j.PlanCodeId=p.PlanCodeId And p.PlanType=@PlanType ");
            newCmd.Parameters.Add(new SqlParameter("@PlanType", SqlDbType.TinyInt, 1, ParameterDirection.Input,
false, 3, 0, "PlanType", DataRowVersion.Current, null));
            return newCmd;
        }

        protected virtual SqlCommand _newUpdateActiveFlag()
        {
            SqlCommand newCmd = null;
            // If @ActiveFlag is 0, only that project is cleared. Any other value, including NULL
            // (since NULL=0 is not true), takes the else branch. That branch looks up the
            // project's PlanType, clears ActiveFlag on every project whose plan code has that
            // type, and then sets this project to 1. For example, with projects 5 and 7 both of
            // type 2 and 5 active, activating 7 leaves 5 at 0 and 7 at 1. If the type lookup finds
            // nothing, @PlanType stays NULL, the clearing update matches no rows, and the project
            // is still set to 1.
            newCmd = new SqlCommand("Declare @PlanType tinyint " +
                "if @ActiveFlag=0 " +
                "begin " +
                "Update mps_planproject " +
                "Set ActiveFlag=@ActiveFlag " +
                "Where ProjectId=@ProjectId " +
                "end " +
                "else " +
                "begin " +
                    "Select @PlanType=c.PlanType From mps_PlanCode c,mps_PlanProject j Where j.ProjectId=@ProjectId And j.PlanCodeId=c.PlanCodeId " +
                    "Update mps_planproject Set ActiveFlag=0 " +
                    "Where PlanCodeId in (Select PlanCodeId From mps_PlanCode Where PlanType=@PlanType) " +
                    "Update mps_planproject Set ActiveFlag=1 " +
                    "Where ProjectId=@ProjectId " +
                "end");
            newCmd.Parameters.Add(new SqlParameter("@ProjectId", SqlDbType.Int, 4, ParameterDirection.Input,
false, 10, 0, "ProjectId", DataRowVersion.Current, null));
            // The value is only compared with 0 in the batch, and the stored flag in the
            // activation branch is always the literal 1, never the passed number.
            newCmd.Parameters.Add(new SqlParameter("@ActiveFlag", SqlDbType.BigInt, 4, ParameterDirection.Input,
false, 10, 0, "ActiveFlag", DataRowVersion.Current, null));
            return newCmd;
        }

        /// <summary>
        /// Builds a cascade batch that removes one project and every row tied to it, then clears
        /// references to it from other plan projects.
        /// </summary>
        protected virtual SqlCommand _newDeleteProjectIdData()
        {
            SqlCommand newCmd = null;
            // Statements run in order within one batch. Child tables (pegging, schedule,
            // consumption, stock, error and net demand, plus their bak copies) are emptied for the
            // project before its mps_planproject row is deleted. Afterwards, MpsProjectId and
            // MrpProjectId references to the id are set to NULL in crp_Planproject and
            // mps_planproject. The text opens no transaction, so under autocommit any statements
            // that completed before a failing one remain applied, unless the caller wraps the
            // command in a transaction.
            newCmd = new SqlCommand("Delete From mps_pegging Where ProjectId=@ProjectId " +
                "Delete From mps_schedule Where ProjectId=@ProjectId " +
                "Delete From mps_schedulebak Where ProjectId=@ProjectId " +
                "Delete From mps_consumption Where ProjectId=@ProjectId " +
                "Delete From mps_currentstock Where ProjectId=@ProjectId " +
                "Delete From mps_currentstockbak Where ProjectId=@ProjectId " +
                "Delete From mps_currentstockdtl Where ProjectId=@ProjectId " +
                "Delete From mps_currentstockdtlbak Where ProjectId=@ProjectId " +
                "Delete From mps_error Where ProjectId=@ProjectId " +
                "Delete From mps_netdemand Where ProjectId=@ProjectId " +
                "Delete From mps_netdemandbak Where ProjectId=@ProjectId " +
                "Delete From mps_planproject Where ProjectId=@ProjectId " +
                "Update crp_Planproject Set MpsProjectId=null where MpsProjectId=@ProjectId " +
                "Update crp_Planproject Set MrpProjectId=null where MrpProjectId=@ProjectId " +
                "Update mps_planproject Set MpsProjectId=Null Where MpsProjectId=@ProjectId " +
                "Update mps_planproject Set MrpProjectId=null where MrpProjectId=@ProjectId " 
                );
            // The single @ProjectId parameter is shared by all statements in the batch, so setting
            // it once applies the same id to every delete and update.
            newCmd.Parameters.Add(new SqlParameter("@ProjectId", SqlDbType.Int, 4, ParameterDirection.Input,
false, 10, 0, "ProjectId", DataRowVersion.Current, null));
            return newCmd;
        }
    }
}

/*
 * Builds the SqlCommand objects for a material-planning run: each protected factory returns a new
 * command holding T-SQL text or a stored-procedure call plus declared parameters, and none of them
 * opens a connection or executes anything. Several batches create local temp tables such as
 * #mps_demand, #mps_supply, #mps_temppart, #mps_planproject and #srp_demand, which later commands
 * read or write. The creating command must therefore run first, and every command that uses those
 * tables must share one open connection, because SQL Server drops a local temp table when its
 * session ends. The insert and update commands whose parameters carry source-column names are laid
 * out for a data adapter, which binds each value to the same-named column of the current row
 * version. One command formats caller-supplied id lists into its SQL, after a private check limits
 * them to digits and list punctuation.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MRP
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using SelsaRo.U8.WELNOREN.DAC;  

	/// <summary>
	/// Holds no fields of its own. Every factory builds a fresh command on each call, so a caller
	/// can change parameter values or the connection on one command without touching another.
	/// </summary>
	public class SQLCMrpProcess : SqlCmdCollection
	{

		/// <summary>
		/// Only forwards to the base class's parameterless constructor; nothing is initialised
		/// here.
		/// </summary>
		public SQLCMrpProcess() : base()
		{

		}

		/// <summary>
		/// 在MRP原始数据进入前，先创建各种临时表
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpCreateTempTable()
		{
			SqlCommand cmd;

			// Each SELECT ... INTO with "where 1 = 2" copies only column names and types, so every
			// table it makes starts empty. An alias such as IsRem = ByproductFlag or Period =
			// PartId gives the new column the source column's type, not its data. #mps_supply,
			// #mps_supplyloc, #mps_period, #tmp_tbdate and #mps_substitute are derived from the
			// empty #mps_demand or #mps_period, so they are empty too. #mps_planproject is the
			// exception: it takes the real rows of mps_planproject that have a matching
			// mps_plancode row. A project with no matching plan code is left out.
			cmd = new SqlCommand("select Id = IDENTITY (int, 1, 1)," + 
				"             PartId, DemDate, DemType, SoType = BillType, SoId = DemSourceId, SoDId = DemSourceDId, " + 
				"             SoCode,SoSeq, RefDId = BillId, RefCode = BillCode, RefSeq = BillSeq," + 
				"             Qty=DemQty , BalQty=DemQty, DemQty,NetQty," + 
				"             AllcQty = DemQty, RscDate=DemDate, RscQty=DemQty, AuditDate,LUCD=DemDate,LUSD=DemDate," + 
				"             OrgSoType = BillType, OrgSoDId = DemSourceId, Offset = BillId, CalSeq = BillId," + 
				"             ByproductFlag, IsRem = ByproductFlag,Police,ReplaceRelFlag,FVFlag,OpComponentId," + 
				"             NewGenFlag = ByproductFlag, SubQty = DemQty,AllocateId,OrgSoId = BillId,DocType,Status " +	
				" into #mps_demand from mps_demand where 1 = 2 ; " + 
				"     select *, DemId = SoDId, StartDate = DemDate, SRefCode = RefCode," + 
				"             OldFlag = IsRem, ReviseNewFlag = IsRem, RushFlag = IsRem,ExternalFlag = IsRem," + 
				"             DemandId = SoDId,SupplyType = SoType" + 
				"     into #mps_supply from #mps_demand ; " + 
				"     select PartId, DemDate, SoType,SoId, SoDId, Id = PartId, Cnt = PartId,EndDate = DemDate,StartDate = DemDate" + 
				"     into #mps_supplyloc from #mps_demand; " + 
				" select PartId, Seq = PartId, MinSeq = PartId, MaxSeq = PartId, Period = PartId, " + 
				"             StartDate = RscDate, EndDate = RscDate, Flag = 0" + 
				" into #mps_period from #mps_demand; " + 
				" select StartDate, Enddate into #tmp_tbdate from #mps_period; " + 
				" select * into #mps_temppart from mps_temppart where 1 = 2; " + 
				"select a.ProjectId,a.MpsProjectId,a.MrpProjectId,a.DSType,a.ActiveFlag,a.PeggingFlag,a.AnchorDate,a.EndDate,a.TbId,a.TfId,a.FVersionId,a.PastDuePeriod " + 
				"	,a.PlanPeriod,a.ReplaceFlag,a.SubstituteFlag,a.ReasonCode,a.ProcDate, " +
				" b.PlanCodeId,b.PlanCode,b.PlanType,b.DefPlanFlag,a.DefActiveFlag,a.TFPrioty,a.OpeningStock,a.PastDueProc,a.ShpConsmpFlag into #mps_planproject from mps_planproject a, mps_plancode b where a.PlanCodeId = b.PlanCodeId; " + 
				" select DemandId = SoDId, SoType, SoDId, PartId, SubQty into #mps_substitute from #mps_demand; " + 
				"select Id = IDENTITY (int, 1, 1), DemandId," + 
				"	PartId,SoType,SoId,SoDId,SoCode,SoSeq,PlanCode,DueDate,StartDate,LUSD,LUCD,PlanQty,CrdQty,SupplyType,IsRem = DelFlag,Status,RscQty = PlanQty," + 
				"	RscDate = LUCD,FirmDate,FirmUser,Police = SupplyType " + 
				"into #mps_copynetdemand from mps_netdemand where 1 = 2; " +
				"create index ti_demand_1 on #mps_demand (Id); " + 
				"create index ti_demand_2 on #mps_demand (PartId); " + 
				"create index ti_supply_1 on #mps_supply (PartId); " + 
				"create index ti_supply_2 on #mps_supply (Id); " + 
				"create index ti_supply_3 on #mps_supply (SRefCode); " + 
				"create index ti_supplyloc on #mps_supplyloc (PartId,SoType, SoId, SoDId,StartDate,EndDate); " + 
				"create index ti_temppart on #mps_temppart (MpsFlag, PartId); " + 
				"create index ti_substitute on #mps_substitute (DemandId); " + 
				"create index ti_copynetdemand on #mps_copynetdemand(PlanCode)");
			// The batch takes no parameters. It fails if any of these temp tables already exists
			// in the session, so it runs once per connection, before the procedures and commands
			// here that use them.
			return cmd;
		}
	
		/// <summary>
		/// 取现有量，生成与现有量有关的供应
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newGetCurrentStock()
		{
			SqlCommand cmd;

			// The caller sets @v_ProjectId (int) and @v_RefreshFlag (bit) before executing. The
			// command text itself names only the procedure.
			cmd = new SqlCommand("exec Usp_MP_GetCurrentStock ");
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_RefreshFlag", System.Data.SqlDbType.Bit, 1);
			return cmd;
		}

		
		/// <summary>
		/// 准备数据，包括计划方案参数，物料参数，物料档案和其他参数
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpDataCollection()
		{
			SqlCommand cmd;

			// @v_ProcDate is a DateTime. Other commands in this class read the processing date
			// through _newGetProcDate or _newGetProjects, which return 1900-1-1 when the stored
			// date is null.
			cmd = new SqlCommand("exec Usp_MP_MrpDataCollection ");
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_ProcDate", System.Data.SqlDbType.DateTime, 8);
			return cmd;
		}

		
		/// <summary>
		/// 获得物料属性集合
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpGetInventoryAttribute()
		{
			SqlCommand cmd;

			// Takes only the project id. Whatever result set the procedure returns is read by the
			// caller.
			cmd = new SqlCommand("exec Usp_MP_MrpGetInvAttr ");
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}
		
		
		/// <summary>
		/// 清除MRP生成的数据
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpClearData()
		{
			SqlCommand cmd;

			// Every delete except the last two is limited to @ProjectId. The mps_scheduleattr
			// delete runs after the mps_schedule delete and removes each attribute row whose SchId
			// no longer has a schedule. Because of that order, it also catches attributes of
			// schedules removed just before, plus orphans from any other project. mps_bomtemp and
			// mps_tmpshipment are emptied completely, whatever the project.
			cmd = new SqlCommand(" delete mps_pegging from mps_pegging where ProjectId = @ProjectId; " + 
				"delete mps_consumption from mps_consumption  where ProjectId = @ProjectId ; " + 
				"delete mps_schedule from mps_schedule where  ProjectId = @ProjectId ; " + 
				"delete mps_scheduleattr from mps_scheduleattr a where not exists (select 1 from mps_schedule b where a.SchId = b.SchId) ; " + 
				"delete mps_error where ProjectId = @ProjectId ; " + 
				"delete mps_bomtemp; truncate table mps_tmpshipment");
			cmd.Parameters.Add("@ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}
		
		
		/// <summary>
		/// 获取当前生成的最低层码
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpGetMaxLLC()
		{
			SqlCommand cmd;

			// Scalar query over the permanent mps_temppart table. When that table has no rows, MAX
			// returns NULL, so ExecuteScalar yields DBNull rather than a number.
			cmd = new SqlCommand("select max(llc) from mps_temppart;");
			return cmd;
		}
		
		

		/// <summary>
		/// 将需求和供应数据匹配，生成不需要新供应数据时的计划
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpMatchData()
		{
			SqlCommand cmd;

			// All three parameters are inputs. The @v_llc value is supplied by the caller on each
			// execution, so one command object can be re-executed with new values.
			cmd = new SqlCommand("Exec Usp_MP_MrpMatchData ");
			cmd.Parameters.Add("@v_llc", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_ProcDate", System.Data.SqlDbType.DateTime, 8);
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}
		
		
		/// <summary>
		/// 根据前面的匹配结果，按订单拆分，生成需要的供应，更新信息
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpGenSupply()
		{
			SqlCommand cmd;

			// Takes the processing date and project id. It declares no level parameter, unlike the
			// match and component-demand commands.
			cmd = new SqlCommand("Exec Usp_MP_MrpGenSupply ");
			cmd.Parameters.Add("@v_ProcDate", System.Data.SqlDbType.DateTime, 8);
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}
		
		/// <summary>
		/// 按供应查询供应的信息(最新)
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpSelectSupply()
		{
			SqlCommand cmd;

			// Reads #mps_supply joined to mps_temppart by PartId, so supply rows whose part has no
			// mps_temppart row are dropped. Rows with ReplaceRelFlag NULL fail the < 2 test and
			// are dropped as well. ReviseNewFlag is always returned as 0. ExclusiveFlag becomes 0
			// whenever the part's Police is 1, and otherwise is the part's own ExclusiveFlag: for
			// example, Police 1 with ExclusiveFlag 1 gives 0, while Police 0 with ExclusiveFlag 1
			// gives 1. Rows come back ordered by Id.
			cmd = new SqlCommand("select t.Id as Id, t.PartId as PartId," + 
				"    t.DemDate as DemDate,t.DemType as DemType,t.SoType as SoType," + 
				"    t.SoDId as SoDId,t.SoCode as SoCode, t.SoSeq as SoSeq,t.RefDId as RefDId," + 
				"    t.RefSeq as RefSeq,t.RefCode as RefCode,t.Qty as Qty,t.StartDate as StartDate, t.LUSD, t.LUCD," + 
				"    t.RscDate as RscDate,t.RscQty as RscQty, c.FixQty as FixQty, c.MinQty as MinQty, c.MaxQty as MaxQty," + 
				"    c.MulQty as MulQty, c.OverlapDays as OverlapDays, t.SRefCode as SRefCode, c.Rounded as Rounded," +
				"    0 as ReviseNewFlag, case when c.Police = 1 then 0 else c.ExclusiveFlag end as ExclusiveFlag," + 
				"  t.SupplyType, " +
				"    t.IsRem from #mps_supply t, mps_temppart c where t.ReplaceRelFlag < 2 and t.PartId = c.PartId order by t.Id");
			return cmd;
		}
		
		/// <summary>
		/// 根据进程处理的时间点数据保存供应信息（含需求拆分）
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newDefaultInsertSaveMrpSupplyDs()
		{
			SqlCommand cmd;

			// Id is left out so #mps_supply's identity column numbers the new row. SoId, NetQty,
			// ReplaceRelFlag and RushFlag are written as 0, and ReviseNewFlag and NewGenFlag as 1,
			// whatever the row holds.
			cmd = new SqlCommand("insert into #mps_supply (PartId, DemDate, DemType, SoType, SoId, SoDId,SoCode,SoSeq, RefDId, RefCode,RefSeq, Qty,StartDate,LUSD,LUCD,RscDate,RscQty, SRefCode,NetQty,ReviseNewFlag,NewGenFlag,ReplaceRelFlag,RushFlag,SupplyType,IsRem)  values (@PartId ,@DemDate,@DemType ,@SoType ,0, @SoDId, @SoCode,@SoSeq,@RefDId,@RefCode,@RefSeq,@Qty,@StartDate,@LUSD,@LUCD,@RscDate,@RscQty ,@SRefCode,0,1,1,0,0,@SupplyType,@IsRem)");
			// Each parameter uses the full SqlParameter constructor: name, type, size, direction,
			// nullability, precision, scale, source column, row version and value. The source
			// column and DataRowVersion.Current let a data adapter fill the value from the row
			// being inserted.
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PartId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DemType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "DemType", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DemDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "DemDate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SoType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "SoType", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SoDId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SoCode", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "SoCode", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SoSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SoSeq", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RefDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "RefDId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RefCode", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "RefCode", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RefSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "RefSeq", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LUSD", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "LUSD", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LUCD", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "LUCD", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RscDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "RscDate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SRefCode", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "SRefCode", System.Data.DataRowVersion.Current, null));
			// Quantities are Decimal with precision 28 and scale 6, so values are kept to six
			// decimal places.
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RscQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "RscQty", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ReviseNewFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "ReviseNewFlag", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NewGenFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "NewGenFlag", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SupplyType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "SupplyType", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IsRem", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "IsRem", System.Data.DataRowVersion.Current, null));
			return cmd;
		}
	
	
		protected System.Data.SqlClient.SqlCommand _newDefaultUpdateSaveMrpSupplyDs()
		{

			SqlCommand cmd;

			// Only Qty, RefCode and SRefCode change, for the single row whose identity Id matches.
			// @Id is read from the adapter row's Id column, so that row must carry the value the
			// database assigned.
			cmd = new SqlCommand("update #mps_supply set Qty = @Qty, RefCode = @RefCode, SRefCode = @SRefCode where Id = @Id");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Id", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RefCode", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "RefCode", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SRefCode", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "SRefCode", System.Data.DataRowVersion.Current, null));
			return cmd;
		}
		
	
		protected System.Data.SqlClient.SqlCommand _newGetCurrentPlanOrderNbr()
		{

			SqlCommand cmd;

			// All three parameters are outputs: a prefix of up to three characters and two ints.
			// After ExecuteNonQuery the caller reads each parameter's Value; before execution they
			// hold nothing useful.
			cmd = new SqlCommand("Exec Usp_MP_GetCurrentPlanOrderNbr ");
			SqlParameter p1 = cmd.Parameters.Add("@Prefix", System.Data.SqlDbType.NVarChar, 3);
			p1.Direction = System.Data.ParameterDirection.Output;
			SqlParameter p2 = cmd.Parameters.Add("@Nbr", System.Data.SqlDbType.Int, 8);
			p2.Direction = System.Data.ParameterDirection.Output;
			SqlParameter p3 = cmd.Parameters.Add("@MaxNbr", System.Data.SqlDbType.Int, 8);
			p3.Direction = System.Data.ParameterDirection.Output;
			return cmd;
		}
		
		
		protected System.Data.SqlClient.SqlCommand _newUpdCurrentPlanOrderNbr()
		{

			SqlCommand cmd;

			// The first and third procedure arguments are fixed literals of 1. Only the middle
			// argument, @Increment, varies per call.
			cmd = new SqlCommand("Exec Usp_MP_UpdSystemCurrentNbr 1, @Increment, 1");
			cmd.Parameters.Add("@Increment", System.Data.SqlDbType.Int, 4);
			return cmd;
		}
		
		
		/// <summary>
		/// 生成与需求有关的供应
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newGenerateComponentDemand()
		{
			SqlCommand cmd;

			// Takes a level, a TinyInt plan value and two project ids. @v_ProjectId and
			// @v_ProjectId1 are separate inputs, so the caller may pass different ids.
			cmd = new SqlCommand("Exec Usp_MP_MrpGenComponentDemand ");
			cmd.Parameters.Add("@v_llc", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_Plan", System.Data.SqlDbType.TinyInt, 1);
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_ProjectId1", System.Data.SqlDbType.Int, 4);
			return cmd;
		}
		
		
		/// <summary>
		/// 将计算的好的未被满足的需求保存到供应临时表中
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpSaveToSupply()
		{
			SqlCommand cmd;

			// Same parameter pair as _newMrpGenSupply: a processing date and a project id.
			cmd = new SqlCommand("Exec Usp_MP_MrpSaveToSupply ");
			cmd.Parameters.Add("@v_ProcDate", System.Data.SqlDbType.DateTime, 8);
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}

				
		/// <summary>
		/// 生成净需求汇总
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newGenerateNetDemand()
		{
			SqlCommand cmd;

			// @v_AccId is at most 3 characters and @v_User at most 20. Longer strings can be
			// truncated or rejected depending on the parameter's handling.
			cmd = new SqlCommand("Exec Usp_MP_MrpGenNetDemand ");
			cmd.Parameters.Add("@v_ProcDate", System.Data.SqlDbType.DateTime, 8);
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_AccId", System.Data.SqlDbType.NVarChar, 3);
			cmd.Parameters.Add("@v_User", System.Data.SqlDbType.NVarChar, 20);
			cmd.Parameters.Add("@v_AppendFlag", System.Data.SqlDbType.Bit, 1);
			return cmd;
		}
		
		
		/// <summary>
		/// 将原始需求调入供应计算缓冲区
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpLoadDemandData()
		{
			SqlCommand cmd;

			// Here the text passes @v_ProjectId by position, so its value reaches the procedure as
			// the first argument.
			cmd = new SqlCommand("Exec Usp_MP_MrpConsumption @v_ProjectId");
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}
		
		
		/// <summary>
		/// 将需求推动关系调入供应计算的缓冲区
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpLoadShipmentData()
		{
			SqlCommand cmd;

			// Follows the same positional pattern as the demand-loading command, with a different
			// procedure.
			cmd = new SqlCommand("Exec Usp_MP_MrpShpConsumption @v_ProjectId");
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}
		

		/// <summary>
		/// 保存原始需求推动关系信息
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newDefaultInsertSaveMrpConsumptionDs()
		{

			SqlCommand cmd;
				// Writes to the permanent mps_consumption table, not a temp table. Rows are tagged
				// with ProjectId so that _newClearConsumptionData and _newMrpClearData can remove
				// them per project.
				cmd = new SqlCommand("insert into mps_consumption" +
 " (SoDId, FoDId, Qty, MpsFlag,PartId,SoType,Factor, ProjectId) " +
										" values (@SoDId, @FoDId, @Qty, @MpsFlag,@PartId,@SoType,@Factor, @ProjectId)");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SoDId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "FoDId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MpsFlag", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "MpsFlag", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PartId", System.Data.DataRowVersion.Current, null));
			// SoType is declared nullable with precision 10, unlike the non-nullable TinyInt
			// parameters in the supply insert.
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SoType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SoType", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Factor", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "Factor", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ProjectId", System.Data.DataRowVersion.Current, null));
			return cmd;
		}
		
	
		protected System.Data.SqlClient.SqlCommand _newDefaultUpdateSaveMrpDemandDs()
		{

			SqlCommand cmd;

			// Because AND binds before OR, the filter is PartId, DemType and BillType = @SoType,
			// combined with one of two keys. When BillType is 2 the key is AllocateId; otherwise
			// it is OrgSoDId. For example, SoType 2 with SoDId 7 updates rows whose AllocateId is
			// 7, while SoType 4 with SoDId 7 updates rows whose OrgSoDId is 7. Several rows can
			// match and all receive the same NetQty.
			cmd = new SqlCommand("update mps_demand set NetQty = @NetQty where PartId = @PartId and DemType = @DemType and BillType = @SoType and (BillType = 2 and AllocateId = @SoDId or BillType <> 2 and OrgSoDId = @SoDId) ");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NetQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "NetQty", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PartId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DemDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "DemDate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DemType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "DemType", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SoType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SoType", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SoDId", System.Data.DataRowVersion.Current, null));
			return cmd;
		}
		
		/// <summary>
		///检查数据合法性
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newMrpDataRecheck()
		{
			SqlCommand cmd;

			// Takes only the project id. The procedure's result or errors come back through normal
			// execution, because no output parameter is declared.
			cmd = new SqlCommand("exec Usp_MP_MrpDataRecheck");
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;  
		}
		
		
		/// <summary>
		/// 在SRP原始数据进入前，先创建各种临时表
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newSrpCreateTempTable()
		{

			SqlCommand cmd;

			// Uses the same empty-copy idiom as the MRP batch: the four #tmp_ tables borrow types
			// from mps_atpdetail, and the Yn and Policy columns are constant 0 ints. This batch
			// also creates #mps_demand and #mps_supply, but without DocType and Status. Since both
			// batches create those two tables, only one of them can run in a session unless the
			// tables are dropped in between.
			cmd = new SqlCommand("select Id = identity(int,1,1),SoType, SoDId,PartId,InvCode,Free1,Free2,Free3,Free4," + 
				"Free5,Free6,Free7,Free8,Free9,Free10,Date,AtpDate=Date,ATPQty=Qty,Qty,ATPId=SoDId,DocType = SoType,DocDId = SoDId  into #tmp_atpdata from mps_atpdetail where 1 = 2;" + 
				"select SoType,SoDId,InvCode,Free1,Free2,Free3,Free4,Free5,Free6,Free7,Free8,Free9,Free10,PartId,StartDemDate=Date,StartSupDate=Date," + 
				"EndDate=Date,PastDueDemDays=SoDId,PastDueSupDays=SoDId,InfiniteDays=0,CoYn=0,EoYn=0,MoDYn=0,SoDYn=0," + 
				"PlanDYn=0,SafeQtyYn=0,PlanYn=0,MoYn=0,SoYn=0,PoYn=0,IpoYn=0, PrYn=0,OnhandYn=0,Policy=0 " + 
				" into #tmp_inventory from mps_atpdetail where 1 = 2;" + 
				"select Id = Identity(int,1,1), SoType, SoDId, PartId, InvCode, Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10," + 
				"Date, Qty, TmpQty = Qty into #tmp_supply " + 
				"from mps_atpdetail where 1 = 2 ;" + 
				"select Id = Identity(int,1,1), SoType, SoDId, PartId, InvCode, Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10," + 
				"Date, Qty, TmpQty = Qty, Flag = 0	into #tmp_demand from mps_atpdetail where 1 = 2;" +   
			"select Id = IDENTITY (int, 1, 1), PartId, DemDate, DemType, SoType = BillType, SoId = DemSourceId, SoDId = DemSourceDId," + 
				" SoCode,SoSeq,RefDId = BillId, RefCode = BillCode," + 
				"RefSeq = BillSeq, Qty=DemQty , BalQty=DemQty, DemQty,NetQty," + 
				"AllcQty = DemQty, RscDate=DemDate, RscQty=DemQty, AuditDate,LUCD=DemDate,LUSD=DemDate, " + 
				" OrgSoType = BillType, OrgSoDId = DemSourceId, Offset = BillId, CalSeq = BillId," + 
				"ByproductFlag, IsRem = ByproductFlag,Police,ReplaceRelFlag,FVFlag,OpComponentId," + 
				"NewGenFlag = ByproductFlag, SubQty = DemQty,AllocateId,OrgSoId = BillId " + 
				" into #mps_demand from mps_demand where 1 = 2 ; " + 
				" select *, DemId = SoDId, StartDate = DemDate, SRefCode = RefCode," + 
				"OldFlag = IsRem,ReviseNewFlag = IsRem, RushFlag = IsRem," + 
				"ExternalFlag = IsRem,DemandId = SoDId,SupplyType = SoType " + 
				"into #mps_supply from #mps_demand ; " + 
				"create index ti_supply_1 on #mps_supply (PartId); " + 
				"create index ti_supply_2 on #mps_supply (Id);");
			return cmd;
		}
	

		protected System.Data.SqlClient.SqlCommand _newGetProcDate()
		{

			SqlCommand cmd;

			// A null ProcDate comes back as 1900-1-1. A project id with no row gives an empty
			// result, and ExecuteScalar then returns null rather than that date.
			cmd = new SqlCommand("select ProcDate = isnull(ProcDate,'1900-1-1') from mps_planproject where ProjectId = @ProjectId");
			cmd.Parameters.Add("@ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}

		
		/// <summary>
		///获取基本参数
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newGetSrpTempPart()
		{

			SqlCommand cmd;

			// The batch runs in order. First the procedure is called with @ProjectId by position.
			// Then the permanent mps_temppart is emptied and refilled with the rows of
			// #mps_temppart whose MpsFlag matches. Finally, that project's mps_error rows are
			// removed for every part now in mps_temppart. #mps_temppart must already exist in the
			// session.
			cmd = new SqlCommand("exec Usp_MP_SrpPreProcess @ProjectId;truncate table mps_temppart;insert into mps_temppart " + 
				"select * from #mps_temppart where MpsFlag = @Mpsflag;delete mps_error from mps_error e, mps_temppart p " + 
				"where e.ProjectId = @ProjectId and e.PartId = p.PartId;");
			cmd.Parameters.Add("@MpsFlag", System.Data.SqlDbType.TinyInt, 1);
			cmd.Parameters.Add("@ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}

		
		/// <summary>
		///获取处理的物料
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newGetBrpProcPart()
		{

			SqlCommand cmd;

			// Takes two project ids, one for each plan kind, both as int inputs.
			cmd = new SqlCommand("exec Usp_MP_GetBrpProcPart ");
			cmd.Parameters.Add("@v_MpsProjId", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_MrpProjId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}

		
		/// <summary>
		///取当前现有量
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newGetSrpCurrentStock()
		{

			SqlCommand cmd;

			// Declares the same two project ids as the part-fetching command above.
			cmd = new SqlCommand("exec Usp_MP_GetSrpProcPart ");
			cmd.Parameters.Add("@v_MpsProjId", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_MrpProjId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}

		
		/// <summary>
		/// 产生新订单
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newAddNewCo()
		{

			SqlCommand cmd;

			// Despite the method's name, this only deletes. An open (CloseFlag 0) mps_demand row
			// with DemType 15 to 18 is removed when two things hold: there is no mps_schedule row
			// in @ProjectId with the same DemType, SoType and SoDId, and there is no #srp_demand
			// row with the same BillType and DemSourceDId. #srp_demand must already exist, so
			// _newSrpGetDemand runs first on the same connection.
			cmd = new SqlCommand("delete mps_demand from mps_demand a where a.DemType in (15,16,17,18) and a.CloseFlag = 0 " + 
				"and not exists (select 1 from mps_schedule b where b.projectId = @ProjectId and a.DemType = b.DemType and a.BillType = b.SoType and a.DemSourceDId = b.SoDId) " + 
				"and not exists (select 1 from #srp_demand c where a.BillType = c.BillType and a.DemSourceDId = c.DemSourceDId)");
			cmd.Parameters.Add("@ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}

		
		/// <summary>
		///准备数据，包括计划方案参数，物料参数，物料档案和其他参数
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newSrpDataCollection()
		{

			SqlCommand cmd;

			// Takes the same two project-id inputs as the other SRP procedures here.
			cmd = new SqlCommand("exec Usp_MP_SrpDataCollection");
			cmd.Parameters.Add("@v_MpsProjId", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_MrpProjId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}

		
		/// <summary>
		///获得ATP计算必须的报价消耗数据
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newGetSrpAtpData()
		{

			SqlCommand cmd;

			// @v_Llc is InputOutput. The caller sets a starting value before execution and reads
			// the procedure's value from the parameter afterwards.
			cmd = new SqlCommand("exec Usp_MP_GetSrpATPData");
			SqlParameter prm1 = cmd.Parameters.Add("@v_Llc", System.Data.SqlDbType.Int, 4);
			prm1.Direction = System.Data.ParameterDirection.InputOutput;
			return cmd;
		}
		
		/// <summary>
		//ATP主过程
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newSrpAtpProcess()
		{

			SqlCommand cmd;

			// Takes both project ids. Its results are kept in tables, because it declares no
			// outputs.
			cmd = new SqlCommand("exec Usp_MP_GetSrpATPProcess");
			cmd.Parameters.Add("@v_MpsProjId", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_MrpProjId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}
		
		/// <summary>
		//根据ATP的计算结果生成供应
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newSrpGenSupply()
		{

			SqlCommand cmd;

			// Declares the same pair of project ids as the ATP process command.
			cmd = new SqlCommand("exec Usp_MP_SrpGenSupply");
			cmd.Parameters.Add("@v_MpsProjId", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_MrpProjId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}
		
		/// <summary>
		//几除现有量，生成净需求
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newSrpGenNetDemand()
		{

			SqlCommand cmd;

			// @v_AccId is at most 3 characters, as in the MRP net-demand command.
			cmd = new SqlCommand("exec Usp_MP_SrpGenNetdemand");
			cmd.Parameters.Add("@v_AccId", System.Data.SqlDbType.NVarChar, 3);
			cmd.Parameters.Add("@v_MpsProjId", System.Data.SqlDbType.Int, 4);
			cmd.Parameters.Add("@v_MrpProjId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}

		/// <summary>
		/// 初始化必须的参数,这段代码为缩写:setfeature
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newSrpSetFeature()
		{
			SqlCommand cmd;

			// Clears PeggingFlag on every row of the session's #mps_planproject. It fails unless a
			// batch that creates that table ran earlier on the same connection.
			cmd = new SqlCommand(" update #mps_planproject set PeggingFlag = 0 ");
			return cmd;
		}

		/// <summary>
		///初始化必需参数
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newGetProjects()
		{

			SqlCommand cmd;

			// Returns every project with its processing date, substituting 1900-1-1 for null. Rows
			// have no fixed order.
			cmd = new SqlCommand("select ProjectId, ProcDate = isnull(ProcDate,'1900-1-1') from mps_planproject ");
			return cmd;
		}

		
		/// <summary>
		/// 删除没有对应非ATP数据的需求数据
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newClearNewCo()
		{

			SqlCommand cmd;

			// Deletes open mps_demand rows with DemType 15 to 18 that have no mps_schedule row in
			// @ProjectId with matching OrgSoType/SoType and OrgSoDId/SoDId, where 15 and 16 count
			// as one group and 17 and 18 as another. For example, a demand row with DemType 15 is
			// kept by a schedule row with DemType 16, but not by one with DemType 17.
			cmd = new SqlCommand("delete mps_demand from mps_demand a where a.DemType in (15,16,17,18) and a.CloseFlag = 0 " + 
				"and not exists (select 1 from mps_schedule b where b.projectId = @ProjectId and " + 
				"(a.DemType in (15,16) and b.DemType in (15,16) or a.DemType in (17,18) and b.DemType in (17,18)) " + 
				"and a.OrgSoType = b.SoType and a.OrgSoDId = b.SoDId)");
			cmd.Parameters.Add("@ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}

		
		/// <summary>
		/// 清除前次生成的消耗数据
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newClearConsumptionData()
		{

			SqlCommand cmd;

			// Removes only the mps_consumption rows of one project. _newMrpClearData performs this
			// same delete as part of a wider cleanup.
			cmd = new SqlCommand("delete mps_consumption where ProjectId = @ProjectId");
			cmd.Parameters.Add("@ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}

		/// <summary>
		/// 刷新在线数据
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newRefresh()
		{
			SqlCommand cmd;

			// Takes only the project id.
			cmd = new SqlCommand("Exec Usp_MP_RefreshProject ");
			cmd.Parameters.Add("@v_ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}

		
		/// <summary>
		/// 刷新过程供供应强制重排前调用
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newBusDataRefresh()
		{

			SqlCommand cmd;

			// Its single input is a bit flag, @v_DbtsFlag.
			cmd = new SqlCommand("Exec Usp_MP_BusDataRefresh ");
			cmd.Parameters.Add("@v_DbtsFlag", System.Data.SqlDbType.Bit, 1);
			return cmd;
		}
		
		
		protected System.Data.SqlClient.SqlCommand _newDefaultUpdateSaveToSchedule()
		{

			SqlCommand cmd;

			// Two updates run in one batch with the same @NetQty. The mps_schedule update is
			// limited to @ProjectId and uses SoType = 2 to choose AllocateId over SoDId. The
			// mps_demand update has no project filter and uses BillType = 2 to choose AllocateId
			// over OrgSoDId. So a demand row can change even when the project id matches no
			// schedule row.
			cmd = new SqlCommand("update mps_schedule set NetQty = @NetQty where ProjectId = @ProjectId and PartId = @PartId and DemType = @DemType " + 
				" and SoType = @SoType and (SoType = 2 and AllocateId = @SoDId or SoType <> 2 and SoDId = @SoDId);" + 
				"update mps_demand set NetQty = @NetQty where PartId = @PartId and DemType = @DemType and BillType = @SoType " + 
				"and (BillType = 2 and AllocateId = @SoDId or BillType <> 2 and OrgSoDId = @SoDId)  ");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NetQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "NetQty", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PartId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DemDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "DemDate", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DemType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "DemType", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SoType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SoType", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SoDId", System.Data.DataRowVersion.Current, null));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ProjectId", System.Data.DataRowVersion.Current, null));
			return cmd;
		}
		

		/// <summary>
		/// 刷新临时表CreateTempTable
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newRefreshCreateTempTable()
		{
			SqlCommand cmd;
			// Builds #mps_planproject with the same columns and join as the MRP batch, so it
			// cannot run in a session where that table still exists. It then logs deletions into
			// mps_lstdeldata: the DocType, plus DemSourceDId for DocType 16, 17 or 18, or BillId
			// otherwise. The log is taken from mps_refonlinedata rows with Status 1 or 4 or DemQty
			// <= 0. The delete that follows spares rows with DemQty <= 0 whose ByproductFlag is
			// not 0. For example, a row with Status 2, DemQty 0 and ByproductFlag 1 is logged but
			// kept.
			cmd = new SqlCommand(" select a.ProjectId,a.MpsProjectId,a.MrpProjectId,a.DSType,a.ActiveFlag,a.PeggingFlag," +
				"a.AnchorDate,a.EndDate,a.TbId,a.TfId,a.FVersionId,a.PastDuePeriod ,a.PlanPeriod,a.ReplaceFlag,a.SubstituteFlag" +
				",a.ReasonCode,a.ProcDate, b.PlanCodeId,b.PlanCode,b.PlanType,b.DefPlanFlag,a.DefActiveFlag,a.TFPrioty" +
				",a.OpeningStock,a.PastDueProc,a.ShpConsmpFlag into #mps_planproject from mps_planproject a, mps_plancode b " +
				"where a.PlanCodeId = b.PlanCodeId;" +
  				"\tinsert into mps_lstdeldata (BusType,DocDId)\tselect DocType,case when DocType in (16,17,18) then DemSourceDId else BillId end from mps_refonlinedata " +
				"where Status in (1,4) or DemQty <= 0; delete mps_refonlinedata where Status in (1,4) or (ByproductFlag = 0 and DemQty <= 0);");
			return cmd;
		}


		/// <summary>
		///刷新临时表DropTempTable
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newRefreshDropTempTable()
		{
			SqlCommand cmd;
			// This is the counterpart of _newRefreshCreateTempTable. It drops #mps_planproject and
			// empties the whole mps_lstdeldata table, so the log written by the create batch lasts
			// only until this runs.
			cmd = new SqlCommand(" Drop table #mps_planproject; delete mps_lstdeldata");
			return cmd;
		}
	

		/// <summary>
		/// 获取与需求相关的消耗行项中的报价状态
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newSrpGetDemand(System.Collections.Hashtable param)
		{
			SqlCommand cmd=null;

			// The first statement creates an empty #srp_demand shaped like mps_demand, with an
			// extra CustBomId typed like PartId. Two inserts fill it. Sales details give DemType
			// 16 and BillType 1. The ex_ order details give DemType 18 and BillType 3, with a left
			// join so a missing ex_innergather row counts as 0 sold. A header must be locked or
			// verified and not closed. For each Free field, a bas_part row matches when that field
			// is blank or equal to the detail's. DemQty is the ordered quantity minus the shipped
			// or sold quantity, with nulls treated as 0: 10 ordered and 4 shipped gives DemQty 6
			// and DemBillQty 10. A detail matching several bas_part rows adds one row for each.
			cmd = new SqlCommand(string.Format("select *,CustBomId = PartId into #srp_demand from mps_demand where 1 = 2 " +
                                 "insert into #srp_demand (PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty,CustBomId) " +
                                 " select b.PartId, a.dPreMoDate, 16, 1, a.ID, a.isosid , 0, isnull(a.iQuantity,0), isnull(a.iQuantity,0)-isnull(a.iFHQuantity,0), a.iCusBomId " +
                                 " from SO_SODetails a, SO_SOMain c,bas_part b " +
                                 " where a.Id = c.Id and ((isnull(c.cLocker,'') <> '' or isnull(c.cVerifier,'')<>'') and isnull(c.cCloser,'') = '') " +
                                 " and a.cInvCode = b.InvCode and  (b.Free1 = '' or a.cfree1 = b.Free1) and (b.Free2 = '' or a.cfree2 = b.Free2) and (b.Free3 = '' or a.cfree3 = b.Free3) and " +
                                 " (b.Free4 = '' or a.cfree4 = b.Free4) and (b.Free5 = '' or a.cfree5 = b.Free5) and (b.Free6 = '' or a.cfree6 = b.Free6) and " +
                                 " (b.Free7 = '' or a.cfree7 = b.Free7) and (b.Free8 = '' or a.cfree8 = b.Free8) and (b.Free9 = '' or a.cfree9 = b.Free9) and " +
                                 " (b.Free10 = '' or a.cfree10 = b.Free10) and a.isosid  in {0}; "    +                             
                                 " insert into #srp_demand (PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty,CustBomId) " +
                                 " select b.PartId, a.dcompletedate, 18, 3, a.ID, a.autoid , 0, isnull(a.fquantity,0), isnull(a.fquantity,0)-isnull(i.fsaleqty,0), a.iCusBomId " +
                                 " from ex_orderdetail a left outer join ex_innergather i on a.guids = i.guid, ex_order c,bas_part b " +
                                 " where a.Id = c.Id and ((isnull(c.cLocker,'') <> '' or isnull(c.cVerifier,'')<>'') and isnull(c.cCloser,'') = '') " +
                                 " and a.cInvCode = b.InvCode and  (b.Free1 = '' or a.cfree1 = b.Free1) and (b.Free2 = '' or a.cfree2 = b.Free2) and (b.Free3 = '' or a.cfree3 = b.Free3) and " +
                                 " (b.Free4 = '' or a.cfree4 = b.Free4) and (b.Free5 = '' or a.cfree5 = b.Free5) and (b.Free6 = '' or a.cfree6 = b.Free6) and " +
                                 " (b.Free7 = '' or a.cfree7 = b.Free7) and (b.Free8 = '' or a.cfree8 = b.Free8) and (b.Free9 = '' or a.cfree9 = b.Free9) and " +
                                 " (b.Free10 = '' or a.cfree10 = b.Free10) and a.autoid  in {1}; "
																
                                        , CheckIdList(param["Ids"].ToString()), CheckIdList(param["ExIds"].ToString())));
			return cmd;
		}

		/// <summary>
		/// 只允许由数字组成的编号列表拼入SQL
		/// </summary>
		private static string CheckIdList(string ids)
		{
			// Checks every character, with no regard to position, so "(1,2)" and "1-2" both pass.
			// Only ASCII digits count as digits here.
			foreach (char ch in ids)
			{
				// Accepts digits, comma, parentheses, hyphen and any whitespace, including tabs
				// and newlines. Any other character fails the check: in "(12;40)", the ';' is
				// rejected.
				if (!(ch >= '0' && ch <= '9') && ch != ',' && ch != '(' && ch != ')' && ch != '-' && !char.IsWhiteSpace(ch))
				{
					// The reported argument name is "param", the Hashtable argument of
					// _newSrpGetDemand, not this method's own argument.
					throw new ArgumentException("Invalid id list.", "param");
				}
			}
			// The string is returned unchanged; nothing is trimmed or rewritten.
			return ids;
		}
		
		
		/// <summary>
		/// 修改网状供应的刷新标志
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newUpdNetDemandFlag()
		{
			SqlCommand cmd;
			// Resets ModifyFlag from 1 to 0 on every mps_netdemand row with DelFlag 0, across all
			// projects.
			cmd = new SqlCommand(" update mps_netdemand set ModifyFlag = 0 from mps_netdemand d where  d.ModifyFlag = 1 and d.DelFlag = 0;");												  
			return cmd;
		}


		/// <summary>
		/// 修改各种计划方案级的网状供应的刷新标志
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newUpdNetDemandFlagByProject()
		{
			SqlCommand cmd;
			// Applies the same reset as the all-project command above, limited to the one
			// @ProjectId.
			cmd = new SqlCommand("update mps_netdemand set ModifyFlag = 0 " + 
				" from mps_netdemand d where d.ProjectId = @ProjectId and d.ModifyFlag = 1 and d.DelFlag = 0;");

			cmd.Parameters.Add("@ProjectId", System.Data.SqlDbType.Int, 4);
			return cmd;
		}


		/// <summary>
		/// 计算低层码
		/// </summary>
		protected System.Data.SqlClient.SqlCommand _newCalLowLevelCode()
		{
			SqlCommand cmd = null;
			// The procedure receives a literal 1 as its first argument and the project id as its
			// second, passed by position.
			cmd = new SqlCommand("Exec Usp_BO_LowLevelCode 1,@ProjectId"); 
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProjectId",System.Data.SqlDbType.Int,4));
			return cmd;
		}
	}
} // end namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MRP

/*
 * Holds the SQL text that drives the MRP, BRP and SRP planning runs on SQL Server: creating
 * temporary tables, collecting demand from sales order lines and shipment lines, calling stored
 * procedures, and clearing old results. Many statements share session-scoped # tables. For
 * example, SQLCMrpProcess_SelectSupply and the default insert and update read and write
 * #mps_supply, SQLCMrpProcess_AddNewCo reads #srp_demand, and SQLCMrpProcess_RefreshDropTempTable
 * drops #mps_planproject. The statement that creates a # table has to run first, on the same open
 * connection as any statement that uses it. Text marked with @ is bound as command parameters,
 * while {0} and {1} are filled by string formatting before the command runs.
 */
using System;
using System.Data.SqlClient;
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MRP
{
    /// <summary>
    /// Has no access modifier, so it is internal, and every member is a const string. Each value is
    /// built only from literals, so it is joined at compile time and copied into callers when they
    /// are compiled. SQLCMrpProcess_MrpCreateTempTable and SQLCMrpProcess_SrpCreateTempTable both
    /// create #mps_demand and #mps_supply with select into. That fails if the table already exists
    /// in the session, so only one of them can run on a connection unless those tables are dropped
    /// in between.
    /// </summary>
    class SQLStatements
    {
        /// <summary>
        /// 创建临时表
        /// </summary>
        public const string SQLCMrpProcess_MrpCreateTempTable = "select Id = IDENTITY (int, 1, 1), PartId, DemDate, DemType, SoType = BillType, SoId = DemSourceId, SoDId = DemSourceDId, SoCode,SoSeq, RefDId = BillId, RefCode = BillCode, RefSeq = BillSeq,"
                                                                +"Qty=DemQty , BalQty=DemQty, DemQty,NetQty,AllcQty = DemQty, RscDate=DemDate, RscQty=DemQty, AuditDate,LUCD=DemDate,LUSD=DemDate,"
                                                                +" OrgSoType = BillType, OrgSoDId = DemSourceId, Offset = BillId, CalSeq = BillId, ByproductFlag, IsRem = ByproductFlag,Police,ReplaceRelFlag,FVFlag,OpComponentId,NewGenFlag = ByproductFlag, "
                                                                +" SubQty = DemQty,AllocateId,OrgSoId = BillId,DocType,Status into #mps_demand "
                                                                +" from mps_demand where 1 = 2 ; "
                                                                +" select *, DemId = SoDId, StartDate = DemDate, SRefCode = RefCode,"
                                                                +" OldFlag = IsRem, ReviseNewFlag = IsRem, RushFlag = IsRem,ExternalFlag = IsRem,DemandId = SoDId,SupplyType = SoType into #mps_supply from #mps_demand "
                                                                +" ; "
                                                                +" select PartId, DemDate, SoType,SoId, SoDId, Id = PartId, Cnt = PartId,EndDate = DemDate,StartDate = DemDate into #mps_supplyloc from #mps_demand; " 
                                                                +" select PartId, Seq = PartId, MinSeq = PartId, MaxSeq = PartId, Period = PartId, "
                                                                +" StartDate = RscDate, EndDate = RscDate, Flag = 0 into #mps_period from #mps_demand; "
                                                                +" select StartDate, Enddate into #tmp_tbdate from #mps_period; "
                                                                +"select * into #mps_temppart from mps_temppart where 1 = 2; "
                                                                +"select a.ProjectId,a.MpsProjectId,a.MrpProjectId,a.DSType,a.ActiveFlag,a.PeggingFlag,a.AnchorDate,a.EndDate,a.TbId,a.TfId,a.FVersionId,a.PastDuePeriod " +
                                                                ",a.PlanPeriod,a.ReplaceFlag,a.SubstituteFlag,a.ReasonCode,a.ProcDate, b.PlanCodeId,b.PlanCode,b.PlanType,b.DefPlanFlag,a.DefActiveFlag,a.TFPrioty,a.OpeningStock,a.PastDueProc,a.ShpConsmpFlag into #mps_planproject  " +
                                                                "from mps_planproject a, mps_plancode b where a.PlanCodeId = b.PlanCodeId; " 
                                                                + " select DemandId = SoDId, SoType, SoDId, PartId, SubQty into #mps_substitute from #mps_demand;"
                                                                +" select Id = IDENTITY (int, 1, 1), DemandId,PartId,SoType,SoId,SoDId,SoCode,SoSeq,PlanCode,DueDate,StartDate,LUSD,LUCD,PlanQty,CrdQty,SupplyType,IsRem = DelFlag,Status,RscQty = PlanQty,RscDate = LUCD,FirmDate,FirmUser,Police = SupplyType into #mps_copynetdemand"
                                                                +" from mps_netdemand where 1 = 2; "
                                                                + "create index ti_demand_1 on #mps_demand (Id); "
                                                                + "create index ti_demand_2 on #mps_demand (PartId); "
                                                                + "create index ti_supply_1 on #mps_supply (PartId); "
                                                                + "create index ti_supply_2 on #mps_supply (Id); "
                                                                + "create index ti_supply_3 on #mps_supply (SRefCode); "
                                                                + "create index ti_supplyloc on #mps_supplyloc (PartId,SoType, SoId, SoDId,StartDate,EndDate); "
                                                                + "create index ti_temppart on #mps_temppart (MpsFlag, PartId); "
                                                                + "create index ti_substitute on #mps_substitute (DemandId); "
                                                                + "create index ti_copynetdemand on #mps_copynetdemand(PlanCode)";

        /// <summary>
        /// 获取当前库存
        /// </summary>
        public const string SQLCMrpProcess_GetCurrentStock = "exec Usp_MP_GetCurrentStock ";

        /// <summary>
        /// MRP数据收集
        /// </summary>
        public const string SQLCMrpProcess_MrpDataCollection = "exec Usp_MP_MrpDataCollection ";

        /// <summary>
        /// 获取物料库存属性
        /// </summary>
        public const string SQLCMrpProcess_MrpGetInventoryAttribute = "exec Usp_MP_MrpGetInvAttr ";

        /// <summary>
        /// 清除计划运算过程临时数据
        /// </summary>
        public const string SQLCMrpProcess_MrpClearData = " delete mps_pegging from mps_pegging where ProjectId = @ProjectId; "
                                                            +"delete mps_consumption from mps_consumption  where ProjectId = @ProjectId ; "
                                                            +"delete mps_schedule from mps_schedule where  ProjectId = @ProjectId ; "
                                                            +"delete mps_scheduleattr from mps_scheduleattr a where not exists (select 1 from mps_schedule b where a.SchId = b.SchId) ; "
                                                            +"delete mps_error where ProjectId = @ProjectId ; "
                                                            +"delete mps_bomtemp; truncate table mps_tmpshipment";
        /// <summary>
        /// 获取最大的低位码
        /// </summary>
        public const string SQLCMrpProcess_MrpGetMaxLLC = "select max(llc) from mps_temppart;";
        /// <summary>
        /// 匹配计划运算过程临时数据
        /// </summary>
        public const string SQLCMrpProcess_MrpMatchData = "Exec Usp_MP_MrpMatchData ";
        /// <summary>
        /// 需求产生供给数据
        /// </summary>
        public const string SQLCMrpProcess_MrpGenSupply = "Exec Usp_MP_MrpGenSupply ";
        /// <summary>
        /// 从供给数据中提取并整理供给数据
        /// </summary>
        public const string SQLCMrpProcess_MrpSelectSupply = " select t.Id as Id, t.PartId as PartId,t.DemDate as DemDate,t.DemType as DemType,t.SoType as SoType,"
                                                            + " t.SoDId as SoDId,t.SoCode as SoCode, t.SoSeq as SoSeq,t.RefDId as RefDId,t.RefSeq as RefSeq,"
                                                            + " t.RefCode as RefCode,t.Qty as Qty,t.StartDate as StartDate, t.LUSD, t.LUCD,t.RscDate as RscDate,"
                                                            + " t.RscQty as RscQty, c.FixQty as FixQty, c.MinQty as MinQty, c.MaxQty as MaxQty, c.MulQty as MulQty,"
                                                            + " c.OverlapDays as OverlapDays, t.SRefCode as SRefCode, c.Rounded as Rounded, 0 as ReviseNewFlag,"
                                                            + " case when c.Police = 1 then 0 else c.ExclusiveFlag end as ExclusiveFlag, t.SupplyType,"
                                                            + " t.IsRem from #mps_supply t, mps_temppart c where t.ReplaceRelFlag < 2 and t.PartId = c.PartId order by t.Id";
        /// <summary>
        /// 默认增加供给数据集
        /// </summary>
        public const string SQLCMrpProcess_DefaultInsertSaveMrpSupplyDs = @"insert into #mps_supply (PartId, DemDate, DemType, SoType, SoId, SoDId,SoCode,SoSeq, RefDId, RefCode,RefSeq, Qty,StartDate,LUSD,LUCD,RscDate,RscQty, SRefCode,NetQty,ReviseNewFlag,NewGenFlag,ReplaceRelFlag,RushFlag,SupplyType,IsRem) 
                                                                            values (@PartId ,@DemDate,@DemType ,@SoType ,0, @SoDId, @SoCode,@SoSeq,@RefDId,@RefCode,@RefSeq,@Qty,@StartDate,@LUSD,@LUCD,@RscDate,@RscQty ,@SRefCode,0,1,1,0,0,@SupplyType,@IsRem)";
        /// <summary>
        /// 默认更新供给数据集
        /// </summary>
        public const string SQLCMrpProcess_DefaultUpdateSaveMrpSupplyDs = @"update #mps_supply set Qty = @Qty, RefCode = @RefCode, SRefCode = @SRefCode where Id = @Id";
        /// <summary>
        /// 预计供给信息保存到供给表
        /// </summary>
        public const string SQLCMrpProcess_MrpSaveToSupply = "Exec Usp_MP_MrpSaveToSupply ";

        /// <summary>
        /// 更新当前计划单号
        /// </summary>
        public const string SQLCMrpProcess_UpdCurrentPlanOrderNbr = "Exec Usp_MP_UpdSystemCurrentNbr 1, @Increment, 1";
        /// <summary>
        /// 获取当前计划单号
        /// </summary>
        public const string SQLCMrpProcess_GetCurrentPlanOrderNbr = "Exec Usp_MP_GetCurrentPlanOrderNbr ";

        /// <summary>
        /// 生成子件需求
        /// </summary>
        public const string SQLCMrpProcess_GenerateComponentDemand = "Exec Usp_MP_MrpGenComponentDemand ";

        /// <summary>
        /// 生成你净需求
        /// </summary>
        public const string SQLCMrpProcess_GenerateNetDemand = "Exec Usp_MP_MrpGenNetDemand ";

        /// <summary>
        /// 加载需求数据
        /// @v_ProjectId:方案ID
        /// </summary>
        public const string SQLCMrpProcess_MrpLoadDemandData = "Exec Usp_MP_MrpConsumption @v_ProjectId";

        /// <summary>
        /// 加载发出商品需求
        /// @v_ProjectId:方案ID
        /// </summary>
        public const string SQLCMrpProcess_MrpLoadShipmentData = "Exec Usp_MP_MrpShpConsumption @v_ProjectId";

        /// <summary>
        /// 默认增加需求消耗数据集
        /// </summary>
        public const string SQLCMrpProcess_DefaultInsertSaveMrpConsumptionDs = @"insert into mps_consumption (SoDId, FoDId, Qty, MpsFlag,PartId,SoType,Factor, ProjectId) 
                                                                                values (@SoDId, @FoDId, @Qty, @MpsFlag,@PartId,@SoType,@Factor, @ProjectId)";
        /// <summary>
        /// 默认修改未关闭的需求数据集
        /// </summary>
        public const string SQLCMrpProcess_DefaultUpdateSaveMrpDemandDs = @"update mps_demand set NetQty = @NetQty where PartId = @PartId and DemType = @DemType and BillType = @SoType 
                                                                             and (BillType = 2 and AllocateId = @SoDId or BillType <> 2 and OrgSoDId = @SoDId) ";
        /// <summary>
        /// 物料需求检查
        /// </summary>
        public const string SQLCMrpProcess_MrpDataRecheck = "exec Usp_MP_MrpDataRecheck";


        #region 需求集

        /// <summary>
        /// 读取满足在【计划方案】中条件的物料的销售订单行
        /// 如果是BRP动作中，SoType为0
        /// </summary>
        public const string SQLCBrpProcess_MQ04002GetSODs = "select DefSel = @defSel, " //默认选中 0
                                                                 + " Type = 1, " // 类型 固定1
                                                                 + " SoDId = d.isosid  ," //唯一标识
                                                                 + " SoCode = h.cSOCode, " //订单场次号
                                                                 + " SoSeq = d.irowno," //订单行号
                                                                 + "h.cSTCode As STCode,d.dPreDate As PreDate," //销售类型
                                                                 + "DocDate =h.ddate , " //订单日期
                                                                 + " PartId = p.PartId, " //物料ID
                                                                 + " Qty = convert(decimal(28,6),isnull(d.iQuantity,0)-isnull(d.iFHQuantity,0)), " //待发数量
                                                                 + " DemDate = d.dPreMoDate, " //需求日期（计划开工日期）
                                                                 + " Status = case when isnull(h.cVerifier,'')<>'' then 3 else 2 end, " //确认或计划已确认
                                                                 + " CustCode = h.cCusCode, " //客户编码
                                                                 + " CustName = h.cCusName, " //客户名称
                                                                 + " Version = 0, " //变更版本
                                                                 + " VersionName = '', "
                                                                 + " InvCode = i.cinvcode, " //物料编码
                                                                 + " InvName = i.cinvname, " //物料名称
                                                                 + " InvAddCode = i.cinvaddcode," //物料代码别名
                                                                 + "InvStd = i.cinvstd, " //物料规格
                                                                 + " UnitCode = cunitid, " //计量单位编码
                                                                 + " UnitName = Unit1.ccomunitname,  " //计量单位名称
                                                                 + " d.cFree1 as InvFree_1, " //自由项
                                                                 + " d.cFree2 as InvFree_2, "
                                                                 + " d.cFree3 as InvFree_3, "
                                                                 + " d.cFree4 as InvFree_4, "
                                                                 + " d.cFree5 as InvFree_5, "
                                                                 + " d.cFree6 as InvFree_6, "
                                                                 + " d.cFree7 as InvFree_7, "
                                                                 + " d.cFree8 as InvFree_8, "
                                                                 + " d.cFree9 as InvFree_9, "
                                                                 + " d.cFree10 as InvFree_10,"
                                                                 + "InvDefine_1 = i.cinvdefine1, " //自定义项
                                                                 + " InvDefine_2 = i.cinvdefine2, "
                                                                 + " InvDefine_3 = i.cinvdefine3, "
                                                                 + " InvDefine_4 = i.cinvdefine4, "
                                                                 + " InvDefine_5 = i.cinvdefine5, "
                                                                 + " InvDefine_6 = i.cinvdefine6, "
                                                                 + " InvDefine_7 = i.cinvdefine7, "
                                                                 + " InvDefine_8 = i.cinvdefine8, "
                                                                 + " InvDefine_9 = i.cinvdefine9, "
                                                                 + " InvDefine_10 = i.cinvdefine10, "
                                                                 + " InvDefine_11 = i.cinvdefine11, "
                                                                 + " InvDefine_12 = i.cinvdefine12, "
                                                                 + " InvDefine_13 = i.cinvdefine13, "
                                                                 + " InvDefine_14 = i.cinvdefine14, "
                                                                 + " InvDefine_15 = i.cinvdefine15, "
                                                                 + " InvDefine_16 = i.cinvdefine16, "
                                                                 +"Define_1 = d.cDefine22, " //单据表体自定义项
                                                                 + " Define_2 = d.cDefine23, "
                                                                 + " Define_3 = d.cDefine24, "
                                                                 + " Define_4 = d.cDefine25, "
                                                                 + " Define_5 = d.cDefine26, "
                                                                 + " Define_6 = d.cDefine27, "
                                                                 + " Define_7 = d.cDefine28, "
                                                                 + " Define_8 = d.cDefine29, "
                                                                 + " Define_9 = d.cDefine30, "
                                                                 + " Define_10 = d.cDefine31, "
                                                                 + " Define_11 = d.cDefine32, "
                                                                 + " Define_12 = d.cDefine33, "
                                                                 + " Define_13 = d.cDefine34, "
                                                                 + " Define_14 = d.cDefine35, "
                                                                 + " Define_15 = d.cDefine36, "
                                                                 + " Define_16 = d.cDefine37  "
                                                                 + " from so_somain h, so_sodetails d,SaleType t, bas_part p,Inventory i " 
                                                                 + " left join ComputationUnit as Unit1 on i.cComUnitCode=Unit1.cComUnitCode   "
                                                                 + " where @soType in (1,0) and h.id = d.id and h.cSTCode=t.cSTCode and t.bSTMPS_MRP=1 and (@STCode='' or h.cSTCode=@STCode) and d.cInvCode = i.cInvCode and ((isnull(h.cVerifier,'')<>'' or isnull(h.cLocker,'')<>'') and isnull(h.cCloser,'')='' ) and  "
                                                                 + "\td.cinvcode = p.InvCode and (p.Free1 = '' or d.cfree1 = p.Free1) and (p.Free2 = '' or d.cfree2 = p.Free2) and "
                                                                 + "(p.Free3 = '' or d.cfree3 = p.Free3) and (p.Free4 = '' or d.cfree4 = p.Free4) and (p.Free5 = '' or d.cfree5 = p.Free5) and "
                                                                 + "(p.Free6 = '' or d.cfree6 = p.Free6) and (p.Free7 = '' or d.cfree7 = p.Free7) and (p.Free8 = '' or d.cfree8 = p.Free8) and "
                                                                 + "(p.Free9 = '' or d.cfree9 = p.Free9) and (p.Free10 = '' or d.cfree10 = p.Free10) and "
                                                                 + "d.dPreMoDate between @spreDate and @epreDate and h.ddate between @sdocDate and @edocDate and isnull(d.iQuantity,0)-isnull(d.iFHQuantity,0) > 0 and (@soType = 0 or h.csocode >= @sOrdcode and (@eOrdcode = '' or h.csocode <= @eOrdcode)) and "
                                                                 + " (@isRePlan = 1 or @isRePlan = 0 and not exists (select 1 from mps_netdemand n where n.ProjectId in (@mpsProjectId,@mrpProjectId) and n.PartId = p.PartId and n.SoType = 1 and n.SoDId = d.isosid and n.DelFlag = 0)) "

                                                                 + " union " //需求与发货合并在一起,union将需求时间和发货时间在UI中合并在一起。
                                                                 + " select DefSel = @defSel, " //默认选中 0
                                                                 + " Type = 3, " //类型 销售发货 
                                                                 + " SoDId = d.AutoId  ," //订单行的唯一标识
                                                                 + " SoCode = h.cCode, " //订单场次号
                                                                 + " SoSeq = d.irowno," //订单行号
                                                                 + "h.cSTCode As STCode,d.dshippingdate As PreDate," //销售类型
                                                                 + "DocDate =h.ddate , " //发货单单据日期
                                                                 + " PartId = p.PartId, " //物料ID
                                                                 + " Qty = convert(decimal(28,6),d.fquantity - isnull(g.fsaleqty,0)), " //待发数量
                                                                 + " DemDate = d.dcompletedate, " //需求日期（建议发货日期）
                                                                 + " Status = case when isnull(h.cVerifier,'')<>'' then 3 else 2 end, " //确认或计划已确认
                                                                 + " CustCode = h.ccuscode, " //客户编码
                                                                 + " CustName = cus.ccusname," //客户名称
                                                                 + " Version = 0, " //变更版本
                                                                 + " VersionName = '', "
                                                                 + " InvCode = i.cinvcode, " //物料编码
                                                                 + " InvName = i.cinvname, " //物料名称
                                                                 + " InvAddCode = i.cinvaddcode," //物料代码别名
                                                                 + "InvStd = i.cinvstd, " //物料规格
                                                                 + " UnitCode = i.cComUnitCode, " //计量单位编码
                                                                 + " UnitName = c.cComUnitName, " //计量单位名称
                                                                 + "p.Free1 as InvFree_1, " //自由项
                                                                 + " p.Free2 as InvFree_2, "
                                                                 + " p.Free3 as InvFree_3, "
                                                                 + " p.Free4 as InvFree_4, "
                                                                 + " p.Free5 as InvFree_5, "
                                                                 + " p.Free6 as InvFree_6, "
                                                                 + " p.Free7 as InvFree_7, "
                                                                 + " p.Free8 as InvFree_8, "
                                                                 + " p.Free9 as InvFree_9, "
                                                                 + " p.Free10 as InvFree_10,"
                                                                 + "InvDefine_1 = i.cinvdefine1, " //自定义项
                                                                 + " InvDefine_2 = i.cinvdefine2, "
                                                                 + " InvDefine_3 = i.cinvdefine3, "
                                                                 + " InvDefine_4 = i.cinvdefine4, "
                                                                 + " InvDefine_5 = i.cinvdefine5, "
                                                                 + " InvDefine_6 = i.cinvdefine6, "
                                                                 + " InvDefine_7 = i.cinvdefine7, "
                                                                 + " InvDefine_8 = i.cinvdefine8, "
                                                                 + " InvDefine_9 = i.cinvdefine9, "
                                                                 + " InvDefine_10 = i.cinvdefine10, "
                                                                 + " InvDefine_11 = i.cinvdefine11, "
                                                                 + " InvDefine_12 = i.cinvdefine12, "
                                                                 + " InvDefine_13 = i.cinvdefine13, "
                                                                 + " InvDefine_14 = i.cinvdefine14, "
                                                                 + " InvDefine_15 = i.cinvdefine15, "
                                                                 + " InvDefine_16 = i.cinvdefine16, "
                                                                 + " Define_1 = d.cDefine22, " //单据表体自定义项
                                                                 + " Define_2 = d.cDefine23, "
                                                                 + " Define_3 = d.cDefine24, "
                                                                 + " Define_4 = d.cDefine25, "
                                                                 + " Define_5 = d.cDefine26, "
                                                                 + " Define_6 = d.cDefine27, "
                                                                 + " Define_7 = d.cDefine28, "
                                                                 + " Define_8 = d.cDefine29, "
                                                                 + " Define_9 = d.cDefine30, "
                                                                 + " Define_10 = d.cDefine31, "
                                                                 + " Define_11 = d.cDefine32, "
                                                                 + " Define_12 = d.cDefine33, "
                                                                 + " Define_13 = d.cDefine34, "
                                                                 + " Define_14 = d.cDefine35, "
                                                                 + " Define_15 = d.cDefine36, "
                                                                 + " Define_16 = d.cDefine37 "

                                                                 + "from ex_order h Inner join ex_orderdetail d on h.Id = d.Id  " 
                                                                 + "Inner Join SaleType t On  h.cSTCode=t.cSTCode  "
                                                                 + "left outer join ex_innergather g on d.guids = g.guid  "
                                                                 + "left outer join bas_part p on (d.cinvcode = p.InvCode and (p.Free1 = '' or d.cfree1 = p.Free1) and (p.Free2 = '' or d.cfree2 = p.Free2) and " +

                                                                 "(p.Free3 = '' or d.cfree3 = p.Free3) and (p.Free4 = '' or d.cfree4 = p.Free4) and (p.Free5 = '' or d.cfree5 = p.Free5) and " +

                                                                 "(p.Free6 = '' or d.cfree6 = p.Free6) and (p.Free7 = '' or d.cfree7 = p.Free7) and (p.Free8 = '' or d.cfree8 = p.Free8) and " +

                                                                 "(p.Free9 = '' or d.cfree9 = p.Free9) and (p.Free10 = '' or d.cfree10 = p.Free10)) " 
                                                                 + "left outer join inventory i on p.Invcode = i.cInvcode " +

                                                                 "left outer join ComputationUnit c on i.cComUnitCode = c.cComunitCode " +

                                                                 "left outer join customer cus on h.ccuscode = cus.ccuscode " 

                                                                  + "where @soType in (3,0) and t.bSTMPS_MRP=1 and ((isnull(h.cVerifier,'')<>'' or isnull(h.cLocker,'')<>'') and isnull(h.cCloser,'')='' ) "
                                                                 + "and (@STCode='' or h.cSTCode=@STCode) and " 
                                                                 + " d.dcompletedate between @spreDate and @epreDate and h.ddate between @sdocDate and @edocDate" +

                                                                 " and (d.fquantity - isnull(g.fsaleqty,0)) > 0 and " +

                                                                 " (@isRePlan = 1 or @isRePlan = 0 and not exists " +

                                                                 "(select 1 from mps_netdemand n where n.ProjectId in (@mpsProjectId,@mrpProjectId) " +

                                                                 "and n.PartId = p.PartId and n.SoType = 3 and n.SoDId = d.autoid and n.DelFlag = 0)) "

                                                                 + "order by SoCode,SOSeq "
                                                                 ;

        /// <summary>
        /// 读取满足在【计划方案】中条件的物料的销售订单行
        /// 如果是SRP动作中，SoType为1
        /// </summary>
        public const string SQLCSrpProcess_MQ04010GetSODs =
                                                                  "select DefSel = @defSel, " //默认选中 0
                                                                 + " Type = 1, " // 类型 固定1
                                                                 + " SoDId = d.isosid  ," //唯一标识
                                                                 + " SoCode = h.cSOCode, " //订单场次号
                                                                 + " SoSeq = d.irowno," //订单行号
                                                                 + "h.cSTCode As STCode,d.dPreDate As PreDate," //销售类型
                                                                 + "DocDate =h.ddate , " //订单日期
                                                                 + " PartId = p.PartId, " //物料ID
                                                                 + " Qty = convert(decimal(28,6),isnull(d.iQuantity,0)-isnull(d.iFHQuantity,0)), " //待发数量
                                                                 + " DemDate = d.dPreMoDate, " //需求日期（计划开工日期）
                                                                 + " Status = case when isnull(h.cVerifier,'')<>'' then 3 else 2 end, " //确认或计划已确认
                                                                 + " CustCode = h.cCusCode, " //客户编码
                                                                 + " CustName = h.cCusName, " //客户名称
                                                                 + " Version = 0, " //变更版本
                                                                 + " VersionName = '', "
                                                                 + " InvCode = i.cinvcode, " //物料编码
                                                                 + " InvName = i.cinvname, " //物料名称
                                                                 + " InvAddCode = i.cinvaddcode," //物料代码别名
                                                                 + "InvStd = i.cinvstd, " //物料规格
                                                                 + " UnitCode = cunitid, " //计量单位编码
                                                                 + " UnitName = Unit1.ccomunitname,  " //计量单位名称
                                                                 + " d.cFree1 as InvFree_1, " //自由项
                                                                 + " d.cFree2 as InvFree_2, "
                                                                 + " d.cFree3 as InvFree_3, "
                                                                 + " d.cFree4 as InvFree_4, "
                                                                 + " d.cFree5 as InvFree_5, "
                                                                 + " d.cFree6 as InvFree_6, "
                                                                 + " d.cFree7 as InvFree_7, "
                                                                 + " d.cFree8 as InvFree_8, "
                                                                 + " d.cFree9 as InvFree_9, "
                                                                 + " d.cFree10 as InvFree_10,"
                                                                 + "InvDefine_1 = i.cinvdefine1, " //自定义项
                                                                 + " InvDefine_2 = i.cinvdefine2, "
                                                                 + " InvDefine_3 = i.cinvdefine3, "
                                                                 + " InvDefine_4 = i.cinvdefine4, "
                                                                 + " InvDefine_5 = i.cinvdefine5, "
                                                                 + " InvDefine_6 = i.cinvdefine6, "
                                                                 + " InvDefine_7 = i.cinvdefine7, "
                                                                 + " InvDefine_8 = i.cinvdefine8, "
                                                                 + " InvDefine_9 = i.cinvdefine9, "
                                                                 + " InvDefine_10 = i.cinvdefine10, "
                                                                 + " InvDefine_11 = i.cinvdefine11, "
                                                                 + " InvDefine_12 = i.cinvdefine12, "
                                                                 + " InvDefine_13 = i.cinvdefine13, "
                                                                 + " InvDefine_14 = i.cinvdefine14, "
                                                                 + " InvDefine_15 = i.cinvdefine15, "
                                                                 + " InvDefine_16 = i.cinvdefine16, "
                                                                 +"Define_1 = d.cDefine22, " //单据表体自定义项
                                                                 + " Define_2 = d.cDefine23, "
                                                                 + " Define_3 = d.cDefine24, "
                                                                 + " Define_4 = d.cDefine25, "
                                                                 + " Define_5 = d.cDefine26, "
                                                                 + " Define_6 = d.cDefine27, "
                                                                 + " Define_7 = d.cDefine28, "
                                                                 + " Define_8 = d.cDefine29, "
                                                                 + " Define_9 = d.cDefine30, "
                                                                 + " Define_10 = d.cDefine31, "
                                                                 + " Define_11 = d.cDefine32, "
                                                                 + " Define_12 = d.cDefine33, "
                                                                 + " Define_13 = d.cDefine34, "
                                                                 + " Define_14 = d.cDefine35, "
                                                                 + " Define_15 = d.cDefine36, "
                                                                 + " Define_16 = d.cDefine37  "
                                                                 + " from so_somain h, so_sodetails d,SaleType t, bas_part p,Inventory i " 
                                                                 + " left join ComputationUnit as Unit1 on i.cComUnitCode=Unit1.cComUnitCode   "
                                                                 + " where @soType in (1,0) and h.id = d.id and h.cSTCode=t.cSTCode and t.bSTMPS_MRP=1 and (@STCode='' or h.cSTCode=@STCode) and d.cInvCode = i.cInvCode and ((isnull(h.cVerifier,'')<>'' or isnull(h.cLocker,'')<>'') and isnull(h.cCloser,'')='' ) and  "
                                                                 + "\td.cinvcode = p.InvCode and (p.Free1 = '' or d.cfree1 = p.Free1) and (p.Free2 = '' or d.cfree2 = p.Free2) and "
                                                                 + "(p.Free3 = '' or d.cfree3 = p.Free3) and (p.Free4 = '' or d.cfree4 = p.Free4) and (p.Free5 = '' or d.cfree5 = p.Free5) and "
                                                                 + "(p.Free6 = '' or d.cfree6 = p.Free6) and (p.Free7 = '' or d.cfree7 = p.Free7) and (p.Free8 = '' or d.cfree8 = p.Free8) and "
                                                                 + "(p.Free9 = '' or d.cfree9 = p.Free9) and (p.Free10 = '' or d.cfree10 = p.Free10) and "
                                                                 + "d.dPreMoDate between @spreDate and @epreDate and h.ddate between @sdocDate and @edocDate and isnull(d.iQuantity,0)-isnull(d.iFHQuantity,0) > 0 and (@soType = 0 or h.csocode >= @sOrdcode and (@eOrdcode = '' or h.csocode <= @eOrdcode)) and "
                                                                 + " (@isRePlan = 1 or @isRePlan = 0 and not exists (select 1 from mps_netdemand n where n.ProjectId in (@mpsProjectId,@mrpProjectId) and n.PartId = p.PartId and n.SoType = 1 and n.SoDId = d.isosid and n.DelFlag = 0)) "

                                                                 + " union " //需求与发货合并在一起,union将需求时间和发货时间在UI中合并在一起。
                                                                 + " select DefSel = @defSel, " //默认选中 0
                                                                 + " Type = 3, " //类型 销售发货 
                                                                 + " SoDId = d.AutoId  ," //订单行的唯一标识
                                                                 + " SoCode = h.cCode, " //订单场次号
                                                                 + " SoSeq = d.irowno," //订单行号
                                                                 + "h.cSTCode As STCode,d.dshippingdate As PreDate," //销售类型
                                                                 + "DocDate =h.ddate , " //发货单单据日期
                                                                 + " PartId = p.PartId, " //物料ID
                                                                 + " Qty = convert(decimal(28,6),d.fquantity - isnull(g.fsaleqty,0)), " //待发数量
                                                                 + " DemDate = d.dcompletedate, " //需求日期（建议发货日期）
                                                                 + " Status = case when isnull(h.cVerifier,'')<>'' then 3 else 2 end, " //确认或计划已确认
                                                                 + " CustCode = h.ccuscode, " //客户编码
                                                                 + " CustName = cus.ccusname," //客户名称
                                                                 + " Version = 0, " //变更版本
                                                                 + " VersionName = '', "
                                                                 + " InvCode = i.cinvcode, " //物料编码
                                                                 + " InvName = i.cinvname, " //物料名称
                                                                 + " InvAddCode = i.cinvaddcode," //物料代码别名
                                                                 + "InvStd = i.cinvstd, " //物料规格
                                                                 + " UnitCode = i.cComUnitCode, " //计量单位编码
                                                                 + " UnitName = c.cComUnitName, " //计量单位名称
                                                                 + "p.Free1 as InvFree_1, " //自由项
                                                                 + " p.Free2 as InvFree_2, "
                                                                 + " p.Free3 as InvFree_3, "
                                                                 + " p.Free4 as InvFree_4, "
                                                                 + " p.Free5 as InvFree_5, "
                                                                 + " p.Free6 as InvFree_6, "
                                                                 + " p.Free7 as InvFree_7, "
                                                                 + " p.Free8 as InvFree_8, "
                                                                 + " p.Free9 as InvFree_9, "
                                                                 + " p.Free10 as InvFree_10,"
                                                                 + "InvDefine_1 = i.cinvdefine1, " //自定义项
                                                                 + " InvDefine_2 = i.cinvdefine2, "
                                                                 + " InvDefine_3 = i.cinvdefine3, "
                                                                 + " InvDefine_4 = i.cinvdefine4, "
                                                                 + " InvDefine_5 = i.cinvdefine5, "
                                                                 + " InvDefine_6 = i.cinvdefine6, "
                                                                 + " InvDefine_7 = i.cinvdefine7, "
                                                                 + " InvDefine_8 = i.cinvdefine8, "
                                                                 + " InvDefine_9 = i.cinvdefine9, "
                                                                 + " InvDefine_10 = i.cinvdefine10, "
                                                                 + " InvDefine_11 = i.cinvdefine11, "
                                                                 + " InvDefine_12 = i.cinvdefine12, "
                                                                 + " InvDefine_13 = i.cinvdefine13, "
                                                                 + " InvDefine_14 = i.cinvdefine14, "
                                                                 + " InvDefine_15 = i.cinvdefine15, "
                                                                 + " InvDefine_16 = i.cinvdefine16, "
                                                                 + " Define_1 = d.cDefine22, " //单据表体自定义项
                                                                 + " Define_2 = d.cDefine23, "
                                                                 + " Define_3 = d.cDefine24, "
                                                                 + " Define_4 = d.cDefine25, "
                                                                 + " Define_5 = d.cDefine26, "
                                                                 + " Define_6 = d.cDefine27, "
                                                                 + " Define_7 = d.cDefine28, "
                                                                 + " Define_8 = d.cDefine29, "
                                                                 + " Define_9 = d.cDefine30, "
                                                                 + " Define_10 = d.cDefine31, "
                                                                 + " Define_11 = d.cDefine32, "
                                                                 + " Define_12 = d.cDefine33, "
                                                                 + " Define_13 = d.cDefine34, "
                                                                 + " Define_14 = d.cDefine35, "
                                                                 + " Define_15 = d.cDefine36, "
                                                                 + " Define_16 = d.cDefine37 "

                                                                 + "from ex_order h Inner join ex_orderdetail d on h.Id = d.Id  " 
                                                                 + "Inner Join SaleType t On  h.cSTCode=t.cSTCode  "
                                                                 + "left outer join ex_innergather g on d.guids = g.guid  "
                                                                 + "left outer join bas_part p on (d.cinvcode = p.InvCode and (p.Free1 = '' or d.cfree1 = p.Free1) and (p.Free2 = '' or d.cfree2 = p.Free2) and " +

                                                                 "(p.Free3 = '' or d.cfree3 = p.Free3) and (p.Free4 = '' or d.cfree4 = p.Free4) and (p.Free5 = '' or d.cfree5 = p.Free5) and " +

                                                                 "(p.Free6 = '' or d.cfree6 = p.Free6) and (p.Free7 = '' or d.cfree7 = p.Free7) and (p.Free8 = '' or d.cfree8 = p.Free8) and " +

                                                                 "(p.Free9 = '' or d.cfree9 = p.Free9) and (p.Free10 = '' or d.cfree10 = p.Free10)) " 
                                                                 + "left outer join inventory i on p.Invcode = i.cInvcode " +

                                                                 "left outer join ComputationUnit c on i.cComUnitCode = c.cComunitCode " +

                                                                 "left outer join customer cus on h.ccuscode = cus.ccuscode " 

                                                                  + "where @soType in (3,0) and t.bSTMPS_MRP=1 and ((isnull(h.cVerifier,'')<>'' or isnull(h.cLocker,'')<>'') and isnull(h.cCloser,'')='' ) "
                                                                 + "and (@STCode='' or h.cSTCode=@STCode) and " 
                                                                 + " d.dcompletedate between @spreDate and @epreDate and h.ddate between @sdocDate and @edocDate" +

                                                                 " and (d.fquantity - isnull(g.fsaleqty,0)) > 0 and " +

                                                                 " (@isRePlan = 1 or @isRePlan = 0 and not exists " +

                                                                 "(select 1 from mps_netdemand n where n.ProjectId in (@mpsProjectId,@mrpProjectId) " +

                                                                 "and n.PartId = p.PartId and n.SoType = 3 and n.SoDId = d.autoid and n.DelFlag = 0)) "

                                                                 + "order by SoCode,SOSeq "
                                                                 ;
        /// <summary>
        /// 获取对应需求的订单,用于取有哪些订单
        /// </summary>
        public const string SQLCBrpProcess_MQ04003GetSO = "SELECT distinct coalesce(SO_SOMain.cSOCode,'') as SoCode, Customer.cCusCode as CustCode, Customer.cCusAbbName as CustAbbName " 
                                                             + "	from mps_netdemand"
                                                             + " inner JOIN SO_SODetails "
                                                             + " ON SO_SODetails.isosid  = mps_netdemand.SoDId"
                                                             + " inner join SO_SOMain ON SO_SOMain.ID = SO_SODetails.ID "
                                                             + " left outer JOIN Customer ON Customer.cCusCode = SO_SOMain.cCusCode "
                                                             + " where mps_netdemand.SoType = 1"
                                                             + " order by 2 ";

  
        #endregion

        #region BRP产生需求

                /// <summary>
        /// 系统中是否存在MPS参数
        /// </summary>
        public const string SQLCBrpProcess_IsExistMPSInInventory = "Select count(1) From Inventory Where bMps=@bMps";

        /// <summary>
        /// Clears all of mps_demand and mps_supply, not just one project, and then stages rows in
        /// #brp_demand. That table is created empty (where 1 = 2) with the mps_demand columns plus
        /// CustBomId. Sales order lines become DemType 16 and BillType 1, and shipment lines become
        /// DemType 18 and BillType 3. DemQty is ordered minus done, with nulls read as 0: iQuantity
        /// 10 and iFHQuantity 4 give DemBillQty 10 and DemQty 6. A blank Free column in bas_part
        /// matches any value. Only locked or verified documents that are not closed are taken. {0}
        /// and {1} must each be a parenthesized id list such as (5,9), because an empty in () is a
        /// syntax error.
        /// </summary>
        public const string SQLCBrpProcess_BrpGetDemand = @" truncate table mps_demand; truncate table mps_supply; select *,CustBomId = PartId into #brp_demand
                                                                from mps_demand where 1 = 2; insert into #brp_demand 
                                                                (PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty,CustBomId) 
                                                                select b.PartId, a.dPreMoDate, 16, 1, a.ID, a.isosid , 0, isnull(a.iQuantity,0), isnull(a.iQuantity,0)-isnull(a.iFHQuantity,0),a.iCusBomId 
                                                                from SO_SODetails a, SO_SOMain c,bas_part b where a.Id = c.Id and ((isnull(c.cLocker,'') <> '' or isnull(c.cVerifier,'')<>'')
                                                                and isnull(c.cCloser,'') = '') and a.cInvCode = b.InvCode and 
                                                                 (b.Free1 = '' or a.cfree1 = b.Free1) and (b.Free2 = '' or a.cfree2 = b.Free2) and (b.Free3 = '' or a.cfree3 = b.Free3) and 
                                                                (b.Free4 = '' or a.cfree4 = b.Free4) and (b.Free5 = '' or a.cfree5 = b.Free5) and (b.Free6 = '' or a.cfree6 = b.Free6) and 
                                                                 (b.Free7 = '' or a.cfree7 = b.Free7) and (b.Free8 = '' or a.cfree8 = b.Free8) and (b.Free9 = '' or a.cfree9 = b.Free9) and 
                                                                 (b.Free10 = '' or a.cfree10 = b.Free10) and a.isosid  in {0};

                                                                 insert into #brp_demand 
                                                                 (PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty,CustBomId) 
                                                                 select b.PartId, a.dcompletedate, 18, 3, a.ID, a.autoid , 0, isnull(a.fquantity,0), isnull(a.fquantity,0)-isnull(i.fsaleqty,0),a.iCusBomId 
                                                                 from ex_orderdetail a left outer join ex_innergather i on a.guids = i.guid, ex_order c,bas_part b where a.Id = c.Id and ((isnull(c.cLocker,'') <> '' or isnull(c.cVerifier,'')<>'')
                                                                and isnull(c.cCloser,'') = '') and a.cInvCode = b.InvCode and 
                                                                 (b.Free1 = '' or a.cfree1 = b.Free1) and (b.Free2 = '' or a.cfree2 = b.Free2) and (b.Free3 = '' or a.cfree3 = b.Free3) and 
                                                                (b.Free4 = '' or a.cfree4 = b.Free4) and (b.Free5 = '' or a.cfree5 = b.Free5) and (b.Free6 = '' or a.cfree6 = b.Free6) and 
                                                                 (b.Free7 = '' or a.cfree7 = b.Free7) and (b.Free8 = '' or a.cfree8 = b.Free8) and (b.Free9 = '' or a.cfree9 = b.Free9) and 
                                                                 (b.Free10 = '' or a.cfree10 = b.Free10) and a.autoid  in {1};

                                                                 insert into mps_demand 
                                                                 (PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty) 
                                                                 select PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty from #brp_demand ;";

        /// <summary>
        /// 清除BRP数据
        /// </summary>
        public const string SQLCBrpProcess_BrpClearData = @"  
                                                                delete mps_error from mps_error a inner join mps_temppart b on a.PartId = b.PartId where a.ProjectId in (@v_MpsProjectId,@v_MrpProjectId)  ;delete mps_bomtemp;";

        /// <summary>
        /// The trailing space lets the caller append the procedure's arguments straight after the
        /// name. Without it, the first argument would run into the procedure name.
        /// </summary>
        public const string SQLCMrpProcess_GetBrpProcPart = @"exec Usp_MP_GetBrpProcPart ";

        /// <summary>
        /// Unlike the BRP net-demand call below, this text has no trailing space. Any argument text
        /// appended to it must begin with its own space.
        /// </summary>
        public const string SQLCBrpProcess_BrpGenSupply = "Exec Usp_MP_BrpGenSupply";
        /// <summary>
        /// Ends with a space, so arguments can be appended directly. In the BRP statements in this
        /// region, supply generation is kept separate from net-demand generation, and the caller
        /// picks the order in which they run.
        /// </summary>
        public const string SQLCBrpProcess_BrpGenNetDemand = "Exec Usp_MP_BrpGenNetDemand ";


        #endregion
        #region 刷新联动单据
        /// <summary>
        /// Runs the procedure with no arguments in the text, so any options must be appended by the
        /// caller. It is a separate string from SQLCMrpProcess_Refresh, which runs a different
        /// procedure.
        /// </summary>
        public const string SQLCMrp_RefreshOnlineOrder = "Exec Usp_MP_RefreshOnlineOrder";
        #endregion

        #region  SRP可供量预测

        /// <summary>
        /// 创建临时表
        /// </summary>
        public const string SQLCMrpProcess_SrpCreateTempTable = @"select Id = identity(int,1,1),SoType, SoDId,PartId,InvCode,Free1,Free2,Free3,Free4,Free5,Free6,Free7,Free8,Free9,Free10,Date,AtpDate=Date,ATPQty=Qty,Qty,ATPId=SoDId,DocType = SoType,DocDId = SoDId 
                                                                                    into #tmp_atpdata from mps_atpdetail where 1 = 2;
                                                                select SoType,SoDId,InvCode,Free1,Free2,Free3,Free4,Free5,Free6,Free7,Free8,Free9,Free10,PartId,StartDemDate=Date,StartSupDate=Date, EndDate=Date,
                                                                PastDueDemDays=SoDId,PastDueSupDays=SoDId,InfiniteDays=0,
                                                                CoYn=0,EoYn=0,MoDYn=0,SoDYn=0,PlanDYn=0,SafeQtyYn=0,PlanYn=0,MoYn=0,SoYn=0,PoYn=0,IpoYn=0, PrYn=0,OnhandYn=0,Policy=0
                                                                into #tmp_inventory from mps_atpdetail where 1 = 2;
                                                                select Id = Identity(int,1,1), SoType, SoDId, PartId, InvCode, Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10,
                                                                Date, Qty, TmpQty = Qty into #tmp_supply from mps_atpdetail where 1 = 2 ;
                                                                select Id = Identity(int,1,1), SoType, SoDId, PartId, InvCode, Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10,
                                                                Date, Qty, TmpQty = Qty, Flag = 0
                                                                into #tmp_demand from mps_atpdetail where 1 = 2;
                                                                select Id = IDENTITY (int, 1, 1), PartId, DemDate, DemType, SoType = BillType, SoId = DemSourceId, SoDId = DemSourceDId, SoCode,SoSeq,
                                                                RefDId = BillId, RefCode = BillCode,
                                                                RefSeq = BillSeq, Qty=DemQty , BalQty=DemQty, DemQty,NetQty,AllcQty = DemQty,
                                                                RscDate=DemDate, RscQty=DemQty, AuditDate,LUCD=DemDate,LUSD=DemDate,
                                                                OrgSoType = BillType, OrgSoDId = DemSourceId, Offset = BillId, CalSeq = BillId, ByproductFlag,
                                                                IsRem = ByproductFlag,Police,ReplaceRelFlag,FVFlag,OpComponentId,NewGenFlag = ByproductFlag, 
                                                                SubQty = DemQty,AllocateId,OrgSoId = BillId 
                                                                 into #mps_demand from mps_demand where 1 = 2 ;  
                                                                 select *, DemId = SoDId, StartDate = DemDate, SRefCode = RefCode,
                                                                OldFlag = IsRem,
                                                                ReviseNewFlag = IsRem, RushFlag = IsRem,
                                                                ExternalFlag = IsRem,DemandId = SoDId,
                                                                SupplyType = SoType into #mps_supply from #mps_demand 
                                                                ; 
                                                                create index ti_supply_1 on #mps_supply (PartId); 
                                                                create index ti_supply_2 on #mps_supply (Id);";
        /// <summary>
        /// 获取SRP动作中的需求
        /// </summary>
        public const string SQLCMrpProcess_SrpGetDemand = @"select *,CustBomId = PartId into #srp_demand from mps_demand where 1 = 2 

                                                                insert into #srp_demand 
                                                                (PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty,CustBomId) 
                                                                select b.PartId, a.dPreMoDate, 16, 1, a.ID, a.isosid , 0, isnull(a.iQuantity,0), isnull(a.iQuantity,0)-isnull(a.iFHQuantity,0), a.iCusBomId 
                                                                from SO_SODetails a, SO_SOMain c,bas_part b where a.Id = c.Id and ((isnull(c.cLocker,'') <> '' or isnull(c.cVerifier,'')<>'')
                                                                and isnull(c.cCloser,'') = '') and a.cInvCode = b.InvCode and 
                                                                 (b.Free1 = '' or a.cfree1 = b.Free1) and (b.Free2 = '' or a.cfree2 = b.Free2) and (b.Free3 = '' or a.cfree3 = b.Free3) and 
                                                                (b.Free4 = '' or a.cfree4 = b.Free4) and (b.Free5 = '' or a.cfree5 = b.Free5) and (b.Free6 = '' or a.cfree6 = b.Free6) and 
                                                                 (b.Free7 = '' or a.cfree7 = b.Free7) and (b.Free8 = '' or a.cfree8 = b.Free8) and (b.Free9 = '' or a.cfree9 = b.Free9) and 
                                                                 (b.Free10 = '' or a.cfree10 = b.Free10) and a.isosid  in {0};

                                                                 insert into #srp_demand 
                                                                 (PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty,CustBomId) 
                                                                 select b.PartId, a.dcompletedate, 18, 3, a.ID, a.autoid , 0, isnull(a.fquantity,0), isnull(a.fquantity,0)-isnull(i.fsaleqty,0), a.iCusBomId
                                                                 from ex_orderdetail a left outer join ex_innergather i on a.guids = i.guid, ex_order c,bas_part b where a.Id = c.Id and ((isnull(c.cLocker,'') <> '' or isnull(c.cVerifier,'')<>'')
                                                                and isnull(c.cCloser,'') = '') and a.cInvCode = b.InvCode and 
                                                                 (b.Free1 = '' or a.cfree1 = b.Free1) and (b.Free2 = '' or a.cfree2 = b.Free2) and (b.Free3 = '' or a.cfree3 = b.Free3) and 
                                                                (b.Free4 = '' or a.cfree4 = b.Free4) and (b.Free5 = '' or a.cfree5 = b.Free5) and (b.Free6 = '' or a.cfree6 = b.Free6) and 
                                                                 (b.Free7 = '' or a.cfree7 = b.Free7) and (b.Free8 = '' or a.cfree8 = b.Free8) and (b.Free9 = '' or a.cfree9 = b.Free9) and 
                                                                 (b.Free10 = '' or a.cfree10 = b.Free10) and a.autoid  in {1};";

        /// <summary>
        /// 获取满足MPS条件的物料
        /// </summary>
        public const string SQLCMrpProcess_GetSrpCurrentStock = @"exec Usp_MP_GetSrpProcPart ";

        public const string SQLCMrpProcess_GetSrpTempPart = @"exec Usp_MP_SrpPreProcess @ProjectId;truncate table mps_temppart;insert into mps_temppart select * from #mps_temppart where MpsFlag = @Mpsflag;
                                                                    delete mps_error from mps_error e, mps_temppart p where e.ProjectId = @ProjectId and e.PartId = p.PartId;";
        /// <summary>
        /// 清除产品新建的需求
        /// </summary>
        public const string SQLCMrpProcess_AddNewCo = @"delete mps_demand from mps_demand a
                                                            where a.DemType in (15,16,17,18) and a.CloseFlag = 0
                                                            and not exists (select 1 from mps_schedule b where b.projectId = @ProjectId and a.DemType = b.DemType and a.BillType = b.SoType and a.DemSourceDId = b.SoDId)
                                                            and not exists (select 1 from #srp_demand c where a.BillType = c.BillType and a.DemSourceDId = c.DemSourceDId)";
        /// <summary>
        /// 物料数据与需求筛选
        /// </summary>
        public const string SQLCMrpProcess_SrpDataCollection = "exec Usp_MP_SrpDataCollection";
        /// <summary>
        /// Sets PeggingFlag to 0 on every row of #mps_planproject, with no project filter. The
        /// table must already exist in the session; SQLCMrpProcess_MrpCreateTempTable and
        /// SQLCMrpProcess_RefreshCreateTempTable both create it. The SRP temp-table statement does
        /// not.
        /// </summary>
        public const string SQLCMrpProcess_SrpSetFeature = @" update #mps_planproject set PeggingFlag = 0 ";
        /// <summary>
        /// 获取ATP数据
        /// </summary>
        public const string SQLCMrpProcess_GetSrpAtpData = "exec Usp_MP_GetSrpATPData";
        /// <summary>
        /// Runs with no arguments in the text. Temporary tables such as #tmp_atpdata,
        /// #tmp_inventory, #tmp_supply and #tmp_demand last only for the session that created them.
        /// A procedure can see them only if it runs on that same connection before they are
        /// dropped.
        /// </summary>
        public const string SQLCMrpProcess_SrpAtpProcess = "exec Usp_MP_GetSrpATPProcess";
        
        /// <summary>
        /// 需求产生供给数据
        /// </summary>
        public const string SQLCMrpProcess_SrpGenSupply = "exec Usp_MP_SrpGenSupply";
        /// <summary>
        /// 生成你净需求
        /// </summary>
        public const string SQLCMrpProcess_SrpGenNetDemand = "exec Usp_MP_SrpGenNetdemand";

        #endregion

        #region MAIN

        /// <summary>
        /// 获取方案的最后执行时间
        /// </summary>
        public const string SQLCMrpProcess_GetProcDate = "select ProcDate = isnull(ProcDate,'1900-1-1') from mps_planproject where ProjectId = @ProjectId";

        /// <summary>
        /// 获取活动的所有方案及最后执行时间
        /// </summary>
        public const string SQLCMrpProcess_GetProjects = "select ProjectId, ProcDate = isnull(ProcDate,'1900-1-1') from mps_planproject ";

        /// <summary>
        /// 清除增加的需求
        /// @ProjectId:方案ID
        /// </summary>
        public const string SQLCMrpProcess_ClearNewCo = @"delete mps_demand from mps_demand a
                                                                                                where a.DemType in (15,16,17,18) and a.CloseFlag = 0
                                                                                                and not exists (select 1 from mps_schedule b where b.projectId = @ProjectId and (a.DemType in (15,16) and b.DemType in (15,16) or a.DemType in (17,18) and b.DemType in (17,18))
                                                                                                and a.OrgSoType = b.SoType and a.OrgSoDId = b.SoDId)";

        /// <summary>
        /// 清除消耗表数据
        /// @ProjectId:方案ID
        /// </summary>
        public const string SQLCMrpProcess_ClearConsumptionData = "delete mps_consumption where ProjectId = @ProjectId";

        /// <summary>
        /// 刷新联动单据
        /// </summary>
        public const string SQLCMrpProcess_Refresh = "Exec Usp_MP_RefreshProject ";
        /// <summary>
        /// 业务数据刷新
        /// </summary>
        public const string SQLCMrpProcess_BusDataRefresh = "Exec Usp_MP_BusDataRefresh ";


        /// <summary>
        /// 默认更新供给计划
        /// </summary>
        public const string SQLCMrpProcess_DefaultUpdateSaveToSchedule = @"update mps_schedule set NetQty = @NetQty where ProjectId = @ProjectId and PartId = @PartId and DemType = @DemType and SoType = @SoType 
                                                                                        and (SoType = 2 and AllocateId = @SoDId or SoType <> 2 and SoDId = @SoDId);
                                                                                        update mps_demand set NetQty = @NetQty where PartId = @PartId and DemType = @DemType and BillType = @SoType 
                                                                                        and (BillType = 2 and AllocateId = @SoDId or BillType <> 2 and OrgSoDId = @SoDId) ";
        /// <summary>
        /// 创建临时表
        /// </summary>
        public const string SQLCMrpProcess_RefreshCreateTempTable = @" select a.ProjectId,a.MpsProjectId,a.MrpProjectId,a.DSType,a.ActiveFlag,a.PeggingFlag,a.AnchorDate,a.EndDate,a.TbId,a.TfId,a.FVersionId,a.PastDuePeriod 
                                                                                            ,a.PlanPeriod,a.ReplaceFlag,a.SubstituteFlag,a.ReasonCode,a.ProcDate, b.PlanCodeId,b.PlanCode,b.PlanType,b.DefPlanFlag,a.DefActiveFlag,a.TFPrioty,a.OpeningStock,a.PastDueProc,a.ShpConsmpFlag into #mps_planproject 
                                                                                            from mps_planproject a, mps_plancode b where a.PlanCodeId = b.PlanCodeId;
                                                                                            insert into mps_lstdeldata (BusType,DocDId)
                                                                                            select DocType,case when DocType in (16,17,18) then DemSourceDId else BillId end from mps_refonlinedata where Status in (1,4) or DemQty <= 0;
                                                                                            delete mps_refonlinedata where Status in (1,4) or (ByproductFlag = 0 and DemQty <= 0);";

        /// <summary>
        /// 刷新后删除临时表
        /// </summary>
        public const string SQLCMrpProcess_RefreshDropTempTable = @" Drop table #mps_planproject; delete mps_lstdeldata";
        /// <summary>
        /// 更新新的需求信息的标识
        /// </summary>
        public const string SQLCMrpProcess_UpdNetDemandFlag = @" update mps_netdemand set ModifyFlag = 0 from mps_netdemand d where 
                        d.ModifyFlag = 1 and d.DelFlag = 0;";

        /// <summary>
        /// 方案刷新
        /// 更新新的需求信息的标识
        /// </summary>
        public const string SQLCMrpProcess_UpdNetDemandFlagByProject = @"update mps_netdemand set ModifyFlag = 0 
                                                                                        from mps_netdemand d where d.ProjectId = @ProjectId and d.ModifyFlag = 1 and d.DelFlag = 0;";
        /// <summary>
        /// 计算低位码
        /// </summary>
        public const string SQLCMrpProcess_CalLowLevelCode = "Exec Usp_BO_LowLevelCode 1,@ProjectId";
        #endregion

        /// <summary>
        /// The private constructor stops other code from creating instances. Every member is a
        /// const, so it is read through the type name, and an instance would serve no purpose.
        /// </summary>
        private SQLStatements()
        {
        }

    }
}

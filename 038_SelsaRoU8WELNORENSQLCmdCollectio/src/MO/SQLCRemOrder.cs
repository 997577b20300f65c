/*
 * Builds the SqlCommand objects that read, insert, update and delete the lines of a document held
 * in two tables, mom_orderdetail and mom_remorder, joined on MoDId, plus commands that step from
 * one document id to the next. Each protected method returns a new command with its parameters
 * declared, and the caller supplies the values. The select commands return the two tables' Ufts
 * columns as Ufts1 and Ufts2. The update and delete commands match on those same stamps, so the
 * values a line was read with come back as its concurrency check. Navigation comes in two
 * families, by MoId using min/max and by MoCode using TOP 1, and each has a variant limited to
 * lines with Status 3. The remaining methods wrap stored procedures and a calendar lookup.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MO
{
    /// <summary>
    /// The class declares no fields, so every call returns an independent SqlCommand with no
    /// connection or transaction attached; the caller must attach both before running it.
    /// </summary>
    public class SQLCRemOrder : SqlCmdCollection
    {
        #region 构造方法
        public SQLCRemOrder() { }
        #endregion

        #region 私有方法

        /// <summary>
        /// 生成明细查询的默认语句
        /// </summary>
        /// <returns>SqlCommand对象</returns>
        protected SqlCommand _newDefaultSelectRemOrderDetails()
        {
            // Reads every line of one document by @MoId. Each mom_orderdetail row (aa) is joined
            // to its mom_remorder row (a) on MoDId, so a line with no mom_remorder row is left
            // out, and rows come back in SortSeq order. PartProLineDId, DailyQty, AuxDailyQty and
            // Days have no table prefix and resolve to whichever joined table holds them. The flag
            // columns come back as IsSfc, IsCrp and IsQc, the names the insert and update map
            // their flag parameters to.
            SqlCommand cmd = new SqlCommand("SELECT aa.MoDId AS MoDId,aa.MoId AS MoId,aa.SortSeq AS SortSeq,aa.MoClass AS MoClass,aa.MoTypeId AS MoTypeId,aa.Qty AS Qty,aa.MrpQty AS MrpQty,aa.AuxUnitCode AS AuxUnitCode,aa.AuxQty AS AuxQty,aa.ChangeRate AS ChangeRate,aa.MoLotCode AS MoLotCode,aa.WhCode AS WhCode,aa.MDeptCode AS MDeptCode,aa.SoType AS SoType,aa.SoDId AS SoDId,aa.SoCode AS SoCode,aa.SoSeq AS SoSeq,aa.DeclaredQty AS DeclaredQty,aa.QualifiedInQty AS QualifiedInQty,aa.Status AS Status,aa.OrgStatus AS OrgStatus,aa.BomId AS BomId,aa.RoutingId AS RoutingId,aa.CustBomId AS CustBomId,aa.DemandId AS DemandId,aa.PlanCode AS PlanCode,aa.PartId AS PartId,aa.InvCode AS InvCode,aa.Free1 AS Free1,aa.Free2 AS Free2,aa.Free3 AS Free3,aa.Free4 AS Free4,aa.Free5 AS Free5,aa.Free6 AS Free6,aa.Free7 AS Free7,aa.Free8 AS Free8,aa.Free9 AS Free9,aa.Free10 AS Free10,aa.SfcFlag AS IsSfc,aa.CrpFlag AS IsCrp,aa.QcFlag AS IsQc,aa.CloseDate AS CloseDate,aa.Ufts AS Ufts1, aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 ,aa.LeadTime AS LeadTime,a.PartProLineId AS PartProLineId, PartProLineDId AS PartProLineDId, DailyQty AS DailyQty, AuxDailyQty AS AuxDailyQty, Days AS Days,a.FUSD AS FUSD,a.FUCD AS FUCD,a.LUSD AS LUSD,a.LUCD AS LUCD,a.Ufts AS Ufts2,aa.RelsDate as RelsDate,aa.RelsUser as RelsUser,a.OrgDays as OrgDays,a.WcId as WcId,IsAllocateIss = case when (select count(1) from mom_moallocate d where d.MoDId = aa.MoDId and d.IssQty <> 0) > 0 then 1 else 0 end,aa.WIPType AS WIPType,aa.SupplyWhCode AS SupplyWhCode,aa.OpScheduleType AS OpScheduleType,aa.ReasonCode AS ReasonCode,aa.Remark AS Remark ,aa.SourceQCId,aa.SourceQCDId,aa.SourceQCCode,aa.SourceMoId,aa.SourceMoDId,aa.SourceMoCode,aa.SourceMoSeq ,aa.CloseUser,aa.RelsTime,aa.CloseTime,aa.OrgClsTime ,aa.CostItemCode,aa.CostItemName,aa.AuditStatus,aa.Iswfcontrolled,aa.iVerifyState  FROM mom_remorder a,mom_orderdetail aa  WHERE (aa.MoId = @MoId and a.MoDId = aa.MoDId) order by aa.SortSeq");
           
            // @MoId is the only parameter, and the match is on aa.MoId, so a document id with no
            // lines gives an empty result rather than an error.
            CommonCMDParameters.Add_QueryParam(cmd, "@MoId", SqlDbType.Int, 4);

            return cmd;
        }
        
        /// <summary>
        /// 生成明细对象的默认查询细节
        /// （这里只查询主Detail对象所对应的那张表的数据，不查其它表的数据）
        /// </summary>
        /// <returns></returns>
        protected SqlCommand _newSelectRemOrderDetail()
        {
            // Uses the same column list as the details select, but filtered by one line's MoDId
            // and unordered, so a column added to one string must be added to the other as well.
            // IsAllocateIss is computed per line. If the mom_moallocate rows for that MoDId have
            // IssQty 0, 0 and 5, one row is nonzero, so the value is 1; if every IssQty is 0, or
            // no rows exist, it is 0.
            SqlCommand cmd = new SqlCommand("SELECT aa.MoDId AS MoDId,aa.MoId AS MoId,aa.SortSeq AS SortSeq,aa.MoClass AS MoClass,aa.MoTypeId AS MoTypeId,aa.Qty AS Qty,aa.MrpQty AS MrpQty,aa.AuxUnitCode AS AuxUnitCode,aa.AuxQty AS AuxQty,aa.ChangeRate AS ChangeRate,aa.MoLotCode AS MoLotCode,aa.WhCode AS WhCode,aa.MDeptCode AS MDeptCode,aa.SoType AS SoType,aa.SoDId AS SoDId,aa.SoCode AS SoCode,aa.SoSeq AS SoSeq,aa.DeclaredQty AS DeclaredQty,aa.QualifiedInQty AS QualifiedInQty,aa.Status AS Status,aa.OrgStatus AS OrgStatus,aa.BomId AS BomId,aa.RoutingId AS RoutingId,aa.CustBomId AS CustBomId,aa.DemandId AS DemandId,aa.PlanCode AS PlanCode,aa.PartId AS PartId,aa.InvCode AS InvCode,aa.Free1 AS Free1,aa.Free2 AS Free2,aa.Free3 AS Free3,aa.Free4 AS Free4,aa.Free5 AS Free5,aa.Free6 AS Free6,aa.Free7 AS Free7,aa.Free8 AS Free8,aa.Free9 AS Free9,aa.Free10 AS Free10,aa.SfcFlag AS IsSfc,aa.CrpFlag AS IsCrp,aa.QcFlag AS IsQc,aa.CloseDate AS CloseDate,aa.Ufts AS Ufts1, aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 ,aa.LeadTime AS LeadTime,a.PartProLineId AS PartProLineId, PartProLineDId AS PartProLineDId, DailyQty AS DailyQty, AuxDailyQty AS AuxDailyQty, Days AS Days,a.FUSD AS FUSD,a.FUCD AS FUCD,a.LUSD AS LUSD,a.LUCD AS LUCD,a.Ufts AS Ufts2,aa.RelsDate as RelsDate,aa.RelsUser as RelsUser,a.OrgDays as OrgDays,a.WcId as WcId,IsAllocateIss = case when (select count(1) from mom_moallocate d where d.MoDId = aa.MoDId and d.IssQty <> 0) > 0 then 1 else 0 end,aa.WIPType AS WIPType,aa.SupplyWhCode AS SupplyWhCode,aa.OpScheduleType AS OpScheduleType,aa.ReasonCode AS ReasonCode,aa.Remark AS Remark ,aa.SourceQCId,aa.SourceQCDId,aa.SourceQCCode,aa.SourceMoId,aa.SourceMoDId,aa.SourceMoCode,aa.SourceMoSeq ,aa.CloseUser,aa.RelsTime,aa.CloseTime,aa.OrgClsTime ,aa.CostItemCode,aa.CostItemName,aa.AuditStatus,aa.Iswfcontrolled,aa.iVerifyState  FROM mom_remorder a,mom_orderdetail aa  WHERE (aa.MoDId = @MoDId and a.MoDId = aa.MoDId)");
                     
            // Filled with one line id; an id without a matching row in both tables yields no rows.
            CommonCMDParameters.Add_QueryParam(cmd, "@MoDId", SqlDbType.Int, 4);         

            return cmd;
        }
        
        /// <summary>
        /// 生成默认的插入语句
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newDefaultInsertRemOrderDetails()
        {
            // One batch of two INSERTs that share @MoDId and @MoId. The mom_orderdetail row is
            // written first, then the mom_remorder row under the same MoDId. The batch generates
            // no id, so the caller must set both values beforehand. Ufts is in neither column
            // list, and RelsDate and RelsUser, which the selects return, are never written. Every
            // @name used in either statement must be declared on the command, or SQL Server
            // rejects the batch when it runs.
            SqlCommand cmd = new SqlCommand("INSERT INTO mom_orderdetail(MoDId, MoId, SortSeq, MoClass, MoTypeId, Qty, MrpQty, AuxUnitCode, AuxQty, ChangeRate, MoLotCode, WhCode, MDeptCode, SoType, SoDId, SoCode, SoSeq, DeclaredQty, QualifiedInQty, Status, OrgStatus, BomId, RoutingId, CustBomId, DemandId, PlanCode, PartId, InvCode , Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10 , SfcFlag, CrpFlag, QcFlag, CloseDate , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 ,LeadTime,WIPType,SupplyWhCode,OpScheduleType,ReasonCode,Remark ,SourceQCId,SourceQCDId,SourceQCCode,SourceMoId,SourceMoDId,SourceMoCode,SourceMoSeq ,CloseUser,RelsTime,CloseTime,OrgClsTime ,CostItemCode,CostItemName,AuditStatus,Iswfcontrolled,iVerifyState ) " +
                                         " values " +
                                         "(@MoDId, @MoId, @SortSeq, @MoClass, @MoTypeId, @Qty, @MrpQty, @AuxUnitCode, @AuxQty, @ChangeRate, @MoLotCode, @WhCode, @MDeptCode, @SoType, @SoDId, @SoCode, @SoSeq, @DeclaredQty, @QualifiedInQty, @Status, @OrgStatus, @BomId, @RoutingId, @CustBomId, @DemandId, @PlanCode, @PartId, @InvCode " +
                                         " , @Free1, @Free2, @Free3, @Free4, @Free5, @Free6, @Free7, @Free8, @Free9, @Free10 " +
                                         " , @SfcFlag, @CrpFlag, @QcFlag, @CloseDate " +
                                         " , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 " +
                                         " ,@LeadTime,@WIPType,@SupplyWhCode,@OpScheduleType,@ReasonCode,@Remark" +
                                         " ,@SourceQCId,@SourceQCDId,@SourceQCCode,@SourceMoId,@SourceMoDId,@SourceMoCode,@SourceMoSeq" +
                                         " ,@CloseUser,@RelsTime,@CloseTime,@OrgClsTime" +
                                         " ,@CostItemCode,@CostItemName,@AuditStatus,@Iswfcontrolled,@iVerifyState " +
                                         ");" +
                                          "INSERT INTO mom_remorder(MoDId, PartProLineId, PartProLineDId, DailyQty, AuxDailyQty, Days, FUSD, FUCD, LUSD, LUCD,OrgDays,WcId,MoId) " +
                                         " values " +
                                         "(@MoDId, @PartProLineId, @PartProLineDId, @DailyQty, @AuxDailyQty, @Days, @FUSD, @FUCD, @LUSD, @LUCD,@OrgDays,@WcId,@MoId)");
                     
            // A text command binds parameters by name, so the order of these registrations does
            // not matter; each name must match the SQL and its type and size must suit the column.
            // MoDId is registered here like any other value, while the update and delete commands
            // declare @MoDId themselves against the original row version.
            CommonCMDParameters.Add_PersistParam(cmd, 
                new string[] {"MoId","MoDId","SortSeq","MoTypeId"} , 
                SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(cmd, "MoClass", SqlDbType.TinyInt, 1);
            CommonCMDParameters.Add_PersistParam(cmd, "AuxUnitCode", SqlDbType.NVarChar, 35);
            // These quantities and ChangeRate are declared Decimal with size 13, and this call
            // passes no precision or scale.
            CommonCMDParameters.Add_PersistParam(cmd, new string[] { "Qty", "MrpQty", "AuxQty", "ChangeRate","DeclaredQty","QualifiedInQty" }, 
                SqlDbType.Decimal, 13);
            CommonCMDParameters.Add_PersistParam(cmd, "MoLotCode", SqlDbType.NVarChar, 60);
            CommonCMDParameters.Add_PersistParam(cmd, "WhCode", SqlDbType.NVarChar, 10);
            CommonCMDParameters.Add_PersistParam(cmd, "MDeptCode", SqlDbType.NVarChar, 12);
            CommonCMDParameters.Add_PersistParam(cmd, "SoType", SqlDbType.TinyInt, 1);
            CommonCMDParameters.Add_PersistParam(cmd, "SoDId", SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(cmd, "SoCode", SqlDbType.NVarChar, 30);
            CommonCMDParameters.Add_PersistParam(cmd, "SoSeq", SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(cmd, new string[] { "Status", "OrgStatus" }, 
                SqlDbType.TinyInt, 1);
            CommonCMDParameters.Add_PersistParam(cmd, new string[] { "BomId", "RoutingId", "CustBomId", "DemandId", "PartId" }, 
                SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(cmd, new string[] { "PlanCode", "InvCode" }, 
                SqlDbType.NVarChar, 20);
            // No other line here declares @Free1 to @Free10, so the batch relies on this call for
            // them.
            CommonCMDParameters.Add_InvFree(cmd);
            // Here the parameter names carry the @ and differ from the source names. @SfcFlag,
            // @CrpFlag and @QcFlag are paired by position with IsSfc, IsCrp and IsQc, the aliases
            // the selects use for these columns, so reordering only one of the two arrays would
            // cross the flags.
            CommonCMDParameters.Add_PersistParam(cmd, new string[] { "@SfcFlag", "@CrpFlag", "@QcFlag" }, 
                new string[] { "IsSfc", "IsCrp", "IsQc" }, 
                SqlDbType.Bit, 1);
            CommonCMDParameters.Add_PersistParam(cmd, "CloseDate", SqlDbType.DateTime, 8);
            // No other line declares @Define22 to @Define37, so the batch relies on this call for
            // them.
            CommonCMDParameters.Add_Define_Detail(cmd);
            CommonCMDParameters.Add_PersistParam(cmd, "LeadTime", SqlDbType.Int, 4);
            // The four dates, PartProLineId, PartProLineDId, Days, DailyQty, AuxDailyQty, OrgDays
            // and WcId are used only by the second INSERT, into mom_remorder.
            CommonCMDParameters.Add_PersistParam(cmd, 
                new string[]{"FUSD","FUCD","LUSD", "LUCD"}, 
                SqlDbType.DateTime, 8);
            CommonCMDParameters.Add_PersistParam(cmd, 
                new string[]{"PartProLineId","PartProLineDId", "Days"}, 
                SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(cmd, 
                new string[] { "DailyQty", "AuxDailyQty","OrgDays" }, 
                SqlDbType.Decimal, 13);
            CommonCMDParameters.Add_PersistParam(cmd,"WcId",SqlDbType.Int,4);
            CommonCMDParameters.Add_PersistParam(cmd, 
                new string[] {"WIPType","OpScheduleType"}, 
                SqlDbType.TinyInt, 1);

            CommonCMDParameters.Add_PersistParam(cmd,
             new string[] { "SupplyWhCode", "ReasonCode" },
             SqlDbType.NVarChar, 10);

            // This is the only line that provides @Remark.
            CommonCMDParameters.Add_Remark(cmd); 
            // SourceMoSeq is bound as text, along with the two codes, while the source ids below
            // are bound as Int.
            CommonCMDParameters.Add_PersistParam(cmd,
                new string[] { "SourceQCCode", "SourceMoCode", "SourceMoSeq" },
                SqlDbType.NVarChar, 30);

            CommonCMDParameters.Add_PersistParam(cmd,
                new string[] { "SourceQCId", "SourceQCDId", "SourceMoId", "SourceMoDId" },
                SqlDbType.Int, 4);

            CommonCMDParameters.Add_PersistParam(cmd, "CloseUser", SqlDbType.NVarChar, 20);
            CommonCMDParameters.Add_PersistParam(cmd,
                new string[] { "RelsTime", "CloseTime", "OrgClsTime" },
                SqlDbType.DateTime, 8);  

             CommonCMDParameters.Add_PersistParam(cmd,
                new string[] { "CostItemCode", "CostItemName"}, SqlDbType.NVarChar, 60);
             CommonCMDParameters.Add_PersistParam(cmd,
                new string[] { "AuditStatus", "Iswfcontrolled" }, SqlDbType.TinyInt, 1);

             CommonCMDParameters.Add_PersistParam(cmd, "iVerifyState", SqlDbType.Int, 4);            
                
            return cmd;
        }
        
        /// <summary>
        /// 生成默认的修改语句
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newDefaultUpdateRemOrderDetails()
        {
            // Two UPDATEs in one batch, each guarded by its own table's stamp. mom_orderdetail
            // must still have Ufts = @Ufts1 and mom_remorder must still have Ufts = @Ufts2, the
            // values the selects returned. Each statement is matched on its own and the
            // affected-row count is the sum: for one line it is 2 when both stamps still match, 1
            // when only one does, and 0 when neither does or the MoDId is gone. MoDId appears only
            // in the WHERE clauses, never in SET, so this command cannot change a line's key.
            SqlCommand cmd = new SqlCommand("UPDATE mom_orderdetail SET MoId = @MoId, SortSeq = @SortSeq, MoClass = @MoClass, MoTypeId = @MoTypeId, Qty = @Qty, MrpQty = @MrpQty, AuxUnitCode = @AuxUnitCode, AuxQty = @AuxQty, ChangeRate = @ChangeRate, MoLotCode = @MoLotCode, WhCode = @WhCode, MDeptCode = @MDeptCode, SoType = @SoType, SoDId = @SoDId, SoCode = @SoCode, SoSeq = @SoSeq, DeclaredQty = @DeclaredQty, QualifiedInQty = @QualifiedInQty, Status = @Status, OrgStatus = @OrgStatus, BomId = @BomId, RoutingId = @RoutingId, CustBomId = @CustBomId, DemandId = @DemandId, PlanCode = @PlanCode, PartId = @PartId, InvCode = @InvCode "+ 
                                         ",Free1 = @Free1, Free2 = @Free2, Free3 = @Free3, Free4 = @Free4, Free5 = @Free5, Free6 = @Free6, Free7 = @Free7, Free8 = @Free8, Free9 = @Free9, Free10 = @Free10 "+ 
                                         ", SfcFlag = @SfcFlag, CrpFlag = @CrpFlag, QcFlag = @QcFlag, CloseDate = @CloseDate "+ 
                                         ", Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 " +
                                         ", LeadTime = @LeadTime " +
                                         ", WIPType = @WIPType , SupplyWhCode = @SupplyWhCode , OpScheduleType = @OpScheduleType , ReasonCode = @ReasonCode , Remark = @Remark " +
                                         ", SourceQCId =@SourceQCId , SourceQCDId = @SourceQCDId , SourceQCCode = @SourceQCCode , SourceMoId = @SourceMoId , SourceMoDId = @SourceMoDId , SourceMoCode = @SourceMoCode , SourceMoSeq = @SourceMoSeq " +
                                         ", CloseUser = @CloseUser , RelsTime = @RelsTime , CloseTime = @CloseTime , OrgClsTime = @OrgClsTime " +
                                         ", CostItemCode = @CostItemCode,CostItemName = @CostItemName,AuditStatus = @AuditStatus,Iswfcontrolled = @Iswfcontrolled,iVerifyState = @iVerifyState " +
                                         "WHERE MoDId = @MoDId and Ufts = @Ufts1;" +
                                         "UPDATE mom_remorder SET PartProLineId = @PartProLineId, PartProLineDId = @PartProLineDId, DailyQty = @DailyQty, AuxDailyQty = @AuxDailyQty, Days = @Days, FUSD = @FUSD, FUCD = @FUCD, LUSD = @LUSD, LUCD = @LUCD,OrgDays=@OrgDays,WcId=@WcId " +
                                         "WHERE MoDId = @MoDId and Ufts = @Ufts2");
                     
            // @MoDId is bound to the Original version of the MoDId column, with precision 10 and
            // scale 0. Both WHERE clauses therefore target the line by the key it was loaded with,
            // even if the row's current key has since been edited.
            cmd.Parameters.Add( new SqlParameter("@MoDId"
                , SqlDbType.Int, 4
                , ParameterDirection.Input
                , false, ((byte)(10)), ((byte)(0)), "MoDId"
                , DataRowVersion.Original, null));      
            
            // MoDId is not in this list because it is declared above from the original row
            // version.
            CommonCMDParameters.Add_PersistParam(cmd, 
                new string[] { "MoId", "SortSeq","MoTypeId" }, 
                SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(cmd,"MoClass", SqlDbType.TinyInt,1);
            CommonCMDParameters.Add_PersistParam(cmd, "AuxUnitCode", SqlDbType.NVarChar, 35);
            CommonCMDParameters.Add_PersistParam(cmd, new string[] { "Qty", "MrpQty", "AuxQty", "ChangeRate", "DeclaredQty", "QualifiedInQty" }, 
                SqlDbType.Decimal, 13);
            CommonCMDParameters.Add_PersistParam(cmd, "MoLotCode", SqlDbType.NVarChar, 60);
            CommonCMDParameters.Add_PersistParam(cmd, "WhCode", SqlDbType.NVarChar, 10);
            CommonCMDParameters.Add_PersistParam(cmd, "MDeptCode", SqlDbType.NVarChar, 12);
            CommonCMDParameters.Add_PersistParam(cmd, "SoType", SqlDbType.TinyInt, 1);
            CommonCMDParameters.Add_PersistParam(cmd, "SoDId", SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(cmd, "SoCode", SqlDbType.NVarChar, 30);
            CommonCMDParameters.Add_PersistParam(cmd, "SoSeq", SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(cmd, new string[] { "Status", "OrgStatus" }, 
                SqlDbType.TinyInt, 1);
            CommonCMDParameters.Add_PersistParam(cmd, new string[] { "BomId", "RoutingId", "CustBomId", "DemandId", "PartId" }, 
                SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(cmd, new string[] { "PlanCode", "InvCode" }, 
                SqlDbType.NVarChar, 20);
            CommonCMDParameters.Add_InvFree(cmd);
            CommonCMDParameters.Add_PersistParam(cmd, new string[] { "@SfcFlag", "@CrpFlag", "@QcFlag" }, 
                new string[] { "IsSfc", "IsCrp", "IsQc" }, 
                SqlDbType.Bit, 1);
            CommonCMDParameters.Add_PersistParam(cmd, "CloseDate", SqlDbType.DateTime, 8);
            CommonCMDParameters.Add_Define_Detail(cmd);
            CommonCMDParameters.Add_PersistParam(cmd, "LeadTime", SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(cmd, 
                new string[] { "FUSD", "FUCD", 
                "LUSD", "LUCD" }, 
                SqlDbType.DateTime, 8);  
            CommonCMDParameters.Add_PersistParam(cmd, 
                new string[] { "PartProLineId", "PartProLineDId", "Days" }, 
                SqlDbType.Int, 4);  
            CommonCMDParameters.Add_PersistParam(cmd, 
                new string[] { "DailyQty", "AuxDailyQty","OrgDays" }, 
                SqlDbType.Decimal, 13);
            CommonCMDParameters.Add_PersistParam(cmd, "WcId", SqlDbType.Int, 4);
            // @Ufts1 and @Ufts2 feed the two WHERE stamp checks. Placing them between unrelated
            // registrations does no harm, because the text command binds by name.
            CommonCMDParameters.Add_Ufts_Original(cmd, new string[] { "Ufts1", "Ufts2" });   
             CommonCMDParameters.Add_PersistParam(cmd, 
                new string[] {"WIPType","OpScheduleType"}, 
                SqlDbType.TinyInt, 1);

             CommonCMDParameters.Add_PersistParam(cmd,
              new string[] { "SupplyWhCode", "ReasonCode" },
              SqlDbType.NVarChar, 10);

             CommonCMDParameters.Add_Remark(cmd);

             CommonCMDParameters.Add_PersistParam(cmd,
                 new string[] { "SourceQCCode", "SourceMoCode", "SourceMoSeq" },
                 SqlDbType.NVarChar, 30);

             CommonCMDParameters.Add_PersistParam(cmd,
                 new string[] { "SourceQCId", "SourceQCDId", "SourceMoId", "SourceMoDId" },
                 SqlDbType.Int, 4);

             CommonCMDParameters.Add_PersistParam(cmd, "CloseUser", SqlDbType.NVarChar, 20);
             CommonCMDParameters.Add_PersistParam(cmd,
                 new string[] { "RelsTime", "CloseTime", "OrgClsTime" },
                 SqlDbType.DateTime, 8); 
             
             CommonCMDParameters.Add_PersistParam(cmd,
                 new string[] { "CostItemCode", "CostItemName" }, SqlDbType.NVarChar, 60);
             CommonCMDParameters.Add_PersistParam(cmd,
                new string[] { "AuditStatus", "Iswfcontrolled" }, SqlDbType.TinyInt, 1);

             CommonCMDParameters.Add_PersistParam(cmd, "iVerifyState", SqlDbType.Int, 4);            
            

            return cmd;
        }
        
        /// <summary>
        /// 生成默认的删除语句
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newDefaultDeleteRemOrderDetails()
        {
            // Before either row is deleted, the detail id is written to mps_lstdeldata with
            // BusType 1 while the line still has the stamp read. The mom_remorder row goes before
            // its mom_orderdetail row. Each DELETE matches only while its table's Ufts still equals
            // the value read, so a row changed by someone else in the meantime is left in place.
            SqlCommand cmd = new SqlCommand("INSERT INTO mps_lstdeldata(BusType , DocDid) SELECT 1 , @MoDId WHERE EXISTS (SELECT 1 FROM mom_orderdetail WHERE (MoDId = @MoDId) AND (Ufts = @Ufts1));" +
                                            " DELETE FROM mom_remorder WHERE (MoDId = @MoDId) AND (Ufts = @Ufts2);" +
                                            "DELETE FROM mom_orderdetail WHERE (MoDId = @MoDId) AND (Ufts = @Ufts1)");
                     
            // As in the update, @MoDId comes from the original row version, and all three
            // statements use it. A line whose key was edited before deletion is still matched by
            // the key it was loaded with.
            cmd.Parameters.Add( new SqlParameter("@MoDId"
                , SqlDbType.Int, 4
                , ParameterDirection.Input
                , false, ((byte)(10)), ((byte)(0)), "MoDId"
                , DataRowVersion.Original, null));
            // Both stamps are needed: @Ufts1 guards the mps_lstdeldata insert and the
            // mom_orderdetail delete, and @Ufts2 guards the mom_remorder delete.
            CommonCMDParameters.Add_Ufts_Original(cmd, new string[] { "Ufts1", "Ufts2" });
            return cmd;
        }
        
        /// <summary>
        /// 生成FirstPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newFirstMoId()
        {
            // Returns the smallest MoId among documents with at least one line that also has a
            // mom_remorder row. The join can repeat a MoId once per line, which min ignores. When
            // no document qualifies, min yields NULL, which ExecuteScalar returns as DBNull.Value.
            return new SqlCommand("SELECT min(h.MoId) FROM mom_order h,mom_orderdetail d,mom_remorder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId");
        }

        /// <summary>
        /// 生成PrevPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newPrevMoId()
        {
            // Returns the largest qualifying MoId strictly below @CurrentId. With qualifying ids
            // 5, 8 and 12 and a current id of 8, the result is 5; with a current id of 5, it is
            // NULL.
            SqlCommand cmd = new SqlCommand("SELECT max(h.MoId) FROM mom_order h,mom_orderdetail d,mom_remorder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and h.MoId < @CurrentId");
            // Declared Int with size 10; the size has no effect on a fixed-length type, and the
            // caller sets the value.
            cmd.Parameters.Add(new SqlParameter("@CurrentId", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// 生成NextPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newNextMoId()
        {
            // Returns the smallest qualifying MoId strictly above @CurrentId. With ids 5, 8 and
            // 12, a current id of 8 gives 12 and a current id of 12 gives NULL. The current id
            // does not have to qualify itself, so stepping also works from an id outside the set.
            SqlCommand cmd = new SqlCommand("SELECT min(h.MoId) FROM mom_order h,mom_orderdetail d,mom_remorder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and h.MoId > @CurrentId");
            cmd.Parameters.Add(new SqlParameter("@CurrentId", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// 生成LastPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newLastMoId()
        {
            // Uses the same join as the first-id query but takes max, and yields NULL when no
            // document qualifies.
            return new SqlCommand("SELECT max(h.MoId) FROM mom_order h,mom_orderdetail d,mom_remorder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId ");
        }

        /// <summary>
        /// 生成FirstPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newAuditFirstMoId()
        {
            // Works like the first-id query, except a document counts only if at least one joined
            // line has Status = 3; its other lines may have any status.
            return new SqlCommand("SELECT min(h.MoId) FROM mom_order h,mom_orderdetail d,mom_remorder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId  and d.Status = 3");
        }

        /// <summary>
        /// 生成PrevPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newAuditPrevMoId()
        {
            // Returns the largest MoId below @CurrentId that has a joined line with Status 3. With
            // document 5 (has a Status 3 line), 8 (none) and 12, a current id of 12 gives 5 and
            // skips 8.
            SqlCommand cmd = new SqlCommand("SELECT max(h.MoId) FROM mom_order h,mom_orderdetail d,mom_remorder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and h.MoId < @CurrentId  and d.Status = 3");
            cmd.Parameters.Add(new SqlParameter("@CurrentId", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// 生成NextPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newAuditNextMoId()
        {
            // Mirrors the previous query in the upward direction, and yields NULL when no later
            // document has a Status 3 line.
            SqlCommand cmd = new SqlCommand("SELECT min(h.MoId) FROM mom_order h,mom_orderdetail d,mom_remorder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and h.MoId > @CurrentId  and d.Status = 3");
            cmd.Parameters.Add(new SqlParameter("@CurrentId", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// 生成LastPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newAuditLastMoId()
        {
            // Takes max over the same Status 3 filter; NULL when no line has that status.
            return new SqlCommand("SELECT max(h.MoId) FROM mom_order h,mom_orderdetail d,mom_remorder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId and d.Status = 3");
        }
        /// <summary>
        /// 生成重新计算计划订单到货日期语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newUpdRemOrderCal()
        {
            // Holds the procedure name and declares @v_modid as Int for the caller to set.
            SqlCommand cmd = new SqlCommand("exec Usp_MO_UpdRemOrderCal");
            cmd.Parameters.Add(new SqlParameter("@v_modid", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// 生成重新计算计划订单到货日期语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newUpdRemOrderCalByMoId()
        {
            // Same shape as the previous command, with @v_moid in place of @v_modid.
            SqlCommand cmd = new SqlCommand("exec Usp_MO_UpdRemOrderCalByMoId ");
            cmd.Parameters.Add(new SqlParameter("@v_moid", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// 根据生产线获取工作日历语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newGetCalendarIdByPRLId()
        {
            // Looks up the CalendarId of the work center that a production line detail row points
            // to, through WcId. ExecuteScalar returns null when the detail id, or its work center,
            // has no row.
            SqlCommand cmd = new SqlCommand("select w.CalendarId from mom_partprolinedetail p,sfc_workcenter w where p.PartProLineDId = @PartProLineDId and p.WcId = w.WcId");
            cmd.Parameters.Add(new SqlParameter("@PartProLineDId", SqlDbType.Int, 10));
            return cmd;
        }


        /// <summary>
        /// 生成生成保留订单时获取保留单id的命令
        /// </summary>
        /// <param name="controlParams">30控制参数，默认为null</param>
        /// <returns></returns>
        protected SqlCommand _newGetMoId(System.Collections.Hashtable controlParams)
        {
            // Declares @v_MoId, @v_OrdType, @v_status and @v_SelType with the types shown.
            // @v_status is NVarChar(2), so SqlClient truncates a longer string to two characters
            // when it sends it.
            SqlCommand cmd = new SqlCommand("exec Usp_MO_GetMoId");
            cmd.Parameters.Add(new SqlParameter("@v_MoId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@v_OrdType", SqlDbType.TinyInt, 1));
            cmd.Parameters.Add(new SqlParameter("@v_status", SqlDbType.NVarChar, 2));
            cmd.Parameters.Add(new SqlParameter("@v_SelType", SqlDbType.TinyInt, 1));

            // Add_DataAuthPara is given the names @v_str1 and @v_str2 to declare on the command,
            // alongside the four parameters above.
            CommonCMDParameters.Add_DataAuthPara(cmd, new string[] { "@v_str1", "@v_str2" });

            return cmd;
        }

        /// <summary>
        /// 生成生成保留订单时获取保留单id的命令,根据保留单号判断
        /// </summary>
        /// <param name="controlParams">30控制参数，默认为null</param>
        /// <returns></returns>
        protected SqlCommand _newGetMoIdByMoCode(System.Collections.Hashtable controlParams)
        {
            // Same as the previous command, but @v_MoCode (NVarChar 30) replaces the numeric
            // @v_MoId.
            SqlCommand cmd = new SqlCommand("exec Usp_MO_GetMoIdByMoCode");
            cmd.Parameters.Add(new SqlParameter("@v_MoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@v_OrdType", SqlDbType.TinyInt, 1));
            cmd.Parameters.Add(new SqlParameter("@v_status", SqlDbType.NVarChar, 2));
            cmd.Parameters.Add(new SqlParameter("@v_SelType", SqlDbType.TinyInt, 1));

            CommonCMDParameters.Add_DataAuthPara(cmd, new string[] { "@v_str1", "@v_str2" });

            return cmd;

        }


        /// <summary>
        /// 生成FirstPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newFirstMoIdByMoCode()
        {
            // Picks the first document in MoCode order rather than MoId order. TOP 1 returns no
            // row when nothing qualifies, so ExecuteScalar gives null here, not the DBNull.Value
            // the min/max queries give.
            return new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_remorder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId order by h.MoCode ASC");
        }

        /// <summary>
        /// 生成PrevPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newPrevMoIdByMoCode()
        {
            // Returns the document just before @CurrentMoCode in MoCode order, compared under the
            // column's collation. With codes A01, A02 and B01 and a current code of B01, the
            // result is the MoId of A02. Because the comparison is a strict <, any other document
            // with the same code as the current one is skipped.
            SqlCommand cmd = new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_remorder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and h.MoCode <  @CurrentMoCode order by h.MoCode DESC");
            // Sized 30 like MoCode; the caller passes the current document's code, not its id.
            cmd.Parameters.Add(new SqlParameter("@CurrentMoCode", SqlDbType.NVarChar, 30));
            return cmd;
        }

        /// <summary>
        /// 生成NextPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newNextMoIdByMoCode()
        {
            // Mirrors the previous query: with codes A01, A02 and B01, a current code of A02 gives
            // the MoId of B01, and a current code of B01 gives no row.
            SqlCommand cmd = new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_remorder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and h.MoCode >  @CurrentMoCode order by h.MoCode ASC");
            cmd.Parameters.Add(new SqlParameter("@CurrentMoCode", SqlDbType.NVarChar, 30));
            return cmd;
        }

        /// <summary>
        /// 生成LastPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newLastMoIdByMoCode()
        {
            // Picks the last document in MoCode order. When several documents share the highest
            // code, the ORDER BY does not fix which of their MoIds TOP 1 returns.
            return new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_remorder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId order by h.MoCode DESC");
        }

        /// <summary>
        /// 生成FirstPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newAuditFirstMoIdByMoCode()
        {
            // Applies the Status = 3 filter per joined line, as the MoId audit queries do, and
            // then takes the lowest MoCode.
            return new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_remorder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId  and d.Status = 3 order by h.MoCode ASC");
        }

        /// <summary>
        /// 生成PrevPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newAuditPrevMoIdByMoCode()
        {
            // Same as the earlier previous-code query, but only documents with a Status 3 line are
            // considered, so documents without one are skipped between codes.
            SqlCommand cmd = new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_remorder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and d.Status = 3 and h.MoCode <  @CurrentMoCode order by h.MoCode DESC");
            cmd.Parameters.Add(new SqlParameter("@CurrentMoCode", SqlDbType.NVarChar, 30));
            return cmd;
        }

        /// <summary>
        /// 生成NextPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newAuditNextMoIdByMoCode()
        {
            // The upward counterpart of the previous query, under the same Status 3 filter and
            // strict > comparison.
            SqlCommand cmd = new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_remorder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and d.Status = 3 and h.MoCode >  @CurrentMoCode order by h.MoCode ASC");
            cmd.Parameters.Add(new SqlParameter("@CurrentMoCode", SqlDbType.NVarChar, 30));
            return cmd;
        }

        /// <summary>
        /// 生成LastPersistObject的语句对象
        /// </summary>
        /// <returns>SqlCommand</returns>
        protected SqlCommand _newAuditLastMoIdByMoCode()
        {
            // Picks the document with the highest MoCode among those with a Status 3 line, or no
            // row if none has one.
            return new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_remorder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId and d.Status = 3 order by h.MoCode DESC");
        }
        #endregion
    }
}

/*
 * Builds parameterised SqlCommand objects for manufacturing order lines and for stepping between
 * orders, but never runs them. The line commands read, insert, update and delete a row in
 * mom_orderdetail together with its companion row in mom_morder, linked by MoDId. Each write
 * touches both tables in one batch. Updates and deletes also match the Ufts values read with each
 * row, so a row changed since it was read is left alone. The navigation commands walk order ids or
 * order codes across mom_order joined to both detail tables, optionally keeping only lines with
 * status 3. This class declares no fields and every method returns a fresh command, so the methods
 * may be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MO
{
    /// <summary>
    /// Every member is a protected factory. None sets a connection or transaction on its command,
    /// so the caller attaches both before executing.
    /// </summary>
    public class SQLCMOrder : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
    {
        #region U8Orders
        //取得单据体(自动)
        protected SqlCommand _newDefaultSelectMOrderDetails()
        {
            // The join with mom_morder adds StartDate, DueDate and that row's stamp as Ufts2. It
            // is an inner join, so a line with no mom_morder row is not returned. IsAllocateIss is
            // 1 when any mom_moallocate row for the line has a nonzero IssQty: rows with IssQty 0
            // and 5 give 1, while all-zero rows or no rows give 0. Ufts3 renders the line's Ufts
            // as text through MONEY with style 2, alongside the raw value as Ufts1. SfcFlag,
            // CrpFlag and QcFlag are aliased to IsSfc, IsCrp and IsQc.
            SqlCommand sqlCmd =
                new SqlCommand(@"SELECT aa.MoDId AS MoDId,aa.MoId AS MoId,aa.SortSeq AS SortSeq,aa.MoClass AS MoClass,aa.MoTypeId AS MoTypeId,aa.Qty AS Qty,aa.MrpQty AS MrpQty,aa.AuxUnitCode AS AuxUnitCode,aa.AuxQty AS AuxQty,aa.ChangeRate AS ChangeRate,aa.MoLotCode AS MoLotCode,aa.WhCode AS WhCode,aa.MDeptCode AS MDeptCode,aa.SoType AS SoType,aa.SoDId AS SoDId,aa.SoCode AS SoCode,aa.SoSeq AS SoSeq,aa.DeclaredQty AS DeclaredQty,aa.QualifiedInQty AS QualifiedInQty,aa.Status AS Status,aa.OrgStatus AS OrgStatus,aa.BomId AS BomId,aa.RoutingId AS RoutingId,aa.CustBomId AS CustBomId,aa.DemandId AS DemandId,aa.PlanCode AS PlanCode,aa.PartId AS PartId,aa.InvCode AS InvCode,aa.Free1 AS Free1,aa.Free2 AS Free2,aa.Free3 AS Free3,aa.Free4 AS Free4,aa.Free5 AS Free5,aa.Free6 AS Free6,aa.Free7 AS Free7,aa.Free8 AS Free8,aa.Free9 AS Free9,aa.Free10 AS Free10,aa.SfcFlag AS IsSfc,aa.CrpFlag AS IsCrp,aa.QcFlag AS IsQc,aa.CloseDate AS CloseDate,aa.Ufts AS Ufts1, aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 ,aa.LeadTime AS LeadTime,a.StartDate AS StartDate,a.DueDate AS DueDate,a.Ufts AS Ufts2,aa.OrdFlag AS OrdFlag,aa.RelsDate as RelsDate,aa.RelsUser as  RelsUser,IsAllocateIss = case when (select count(1) from mom_moallocate d where d.MoDId = aa.MoDId and d.IssQty <> 0) > 0 then 1 else 0 end,aa.WIPType AS WIPType,aa.SupplyWhCode AS SupplyWhCode,aa.OpScheduleType AS OpScheduleType,aa.ReasonCode AS ReasonCode,CONVERT(CHAR,Convert(MONEY,aa.Ufts),2) as Ufts3,aa.Remark AS Remark ,aa.SourceQCId,aa.SourceQCDId,aa.SourceQCCode,aa.SourceMoId,aa.SourceMoDId,aa.SourceMoCode,aa.SourceMoSeq ,aa.CloseUser,aa.RelsTime,aa.CloseTime,aa.OrgClsTime ,aa.CostItemCode,aa.CostItemName,aa.AuditStatus,aa.Iswfcontrolled,aa.iVerifyState  FROM mom_morder a,mom_orderdetail aa  WHERE (aa.MoId = @MoId and a.MoDId = aa.MoDId) order by aa.SortSeq"); 
            // @MoId
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@MoId", SqlDbType.Int, 4);

            // @MoId is the only parameter, and the caller sets its value. An order id with no
            // lines, or whose lines lack mom_morder rows, yields an empty result.
            return sqlCmd;
        }
        //取得单条单据体(自动)
        protected SqlCommand _newSelectMOrderDetail()
        {
            // The column list is identical to the list query above, so a change to one should be
            // made to both to keep their rows alike. This version filters by MoDId instead of MoId
            // and has no ORDER BY.
            SqlCommand sqlCmd =
                new SqlCommand(@"SELECT aa.MoDId AS MoDId,aa.MoId AS MoId,aa.SortSeq AS SortSeq,aa.MoClass AS MoClass,aa.MoTypeId AS MoTypeId,aa.Qty AS Qty,aa.MrpQty AS MrpQty,aa.AuxUnitCode AS AuxUnitCode,aa.AuxQty AS AuxQty,aa.ChangeRate AS ChangeRate,aa.MoLotCode AS MoLotCode,aa.WhCode AS WhCode,aa.MDeptCode AS MDeptCode,aa.SoType AS SoType,aa.SoDId AS SoDId,aa.SoCode AS SoCode,aa.SoSeq AS SoSeq,aa.DeclaredQty AS DeclaredQty,aa.QualifiedInQty AS QualifiedInQty,aa.Status AS Status,aa.OrgStatus AS OrgStatus,aa.BomId AS BomId,aa.RoutingId AS RoutingId,aa.CustBomId AS CustBomId,aa.DemandId AS DemandId,aa.PlanCode AS PlanCode,aa.PartId AS PartId,aa.InvCode AS InvCode,aa.Free1 AS Free1,aa.Free2 AS Free2,aa.Free3 AS Free3,aa.Free4 AS Free4,aa.Free5 AS Free5,aa.Free6 AS Free6,aa.Free7 AS Free7,aa.Free8 AS Free8,aa.Free9 AS Free9,aa.Free10 AS Free10,aa.SfcFlag AS IsSfc,aa.CrpFlag AS IsCrp,aa.QcFlag AS IsQc,aa.CloseDate AS CloseDate,aa.Ufts AS Ufts1, aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 ,aa.LeadTime AS LeadTime,a.StartDate AS StartDate,a.DueDate AS DueDate,a.Ufts AS Ufts2,aa.OrdFlag AS OrdFlag,aa.RelsDate as RelsDate,aa.RelsUser as  RelsUser,IsAllocateIss = case when (select count(1) from mom_moallocate d where d.MoDId = aa.MoDId and d.IssQty <> 0) > 0 then 1 else 0 end,aa.WIPType AS WIPType,aa.SupplyWhCode AS SupplyWhCode,aa.OpScheduleType AS OpScheduleType,aa.ReasonCode AS ReasonCode,CONVERT(CHAR,Convert(MONEY,aa.Ufts),2) as Ufts3,aa.Remark AS Remark ,aa.SourceQCId,aa.SourceQCDId,aa.SourceQCCode,aa.SourceMoId,aa.SourceMoDId,aa.SourceMoCode,aa.SourceMoSeq ,aa.CloseUser,aa.RelsTime,aa.CloseTime,aa.OrgClsTime ,aa.CostItemCode,aa.CostItemName,aa.AuditStatus,aa.Iswfcontrolled,aa.iVerifyState  FROM mom_morder a,mom_orderdetail aa  WHERE (aa.MoDId = @MoDId and a.MoDId = aa.MoDId)"); 
            // @MoDId
            CommonCMDParameters.Add_QueryParam(sqlCmd, "@MoDId", SqlDbType.Int, 4);

            // If the MoDId has no line, or its line has no mom_morder row, the result is empty.
            return sqlCmd ;
        }
		//单据体新增(自动)
		protected SqlCommand _newDefaultInsertMOrderDetails()
		{
			// Writes the line first and then its mom_morder row, both with the caller-supplied
			// @MoDId and @MoId, so the key is not generated here and must already be set.
			// StartDate and DueDate go only to mom_morder. Neither insert sets Ufts, and the batch
			// reads nothing back, so the new rows' stamps are not returned by this command.
			SqlCommand sqlCmd =
			    new SqlCommand(@"INSERT INTO mom_orderdetail(MoDId, MoId, SortSeq, MoClass, MoTypeId, Qty, MrpQty, AuxUnitCode, AuxQty, ChangeRate, MoLotCode, WhCode, MDeptCode, SoType, SoDId, SoCode, SoSeq, DeclaredQty, QualifiedInQty, Status, OrgStatus, BomId, RoutingId, CustBomId, DemandId, PlanCode, PartId, InvCode " +
			                                ", Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10 " +
			                                ", SfcFlag, CrpFlag, QcFlag, CloseDate " +
			                                ", Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 " +
			                                ",LeadTime,WIPType,SupplyWhCode,OpScheduleType,ReasonCode,Remark " +
			                                ",SourceQCId,SourceQCDId,SourceQCCode,SourceMoId,SourceMoDId,SourceMoCode,SourceMoSeq " +
			                                ",CloseUser,RelsTime,CloseTime,OrgClsTime " +
			                                ",CostItemCode,CostItemName,AuditStatus,Iswfcontrolled,iVerifyState " +
			               ") " +
			              " values (@MoDId, @MoId, @SortSeq, @MoClass, @MoTypeId, @Qty, @MrpQty, @AuxUnitCode, @AuxQty, @ChangeRate, @MoLotCode, @WhCode, @MDeptCode, @SoType, @SoDId, @SoCode, @SoSeq, @DeclaredQty, @QualifiedInQty, @Status, @OrgStatus, @BomId, @RoutingId, @CustBomId, @DemandId, @PlanCode, @PartId, @InvCode " +
			              ", @Free1, @Free2, @Free3, @Free4, @Free5, @Free6, @Free7, @Free8, @Free9, @Free10 " +
			              ", @SfcFlag, @CrpFlag, @QcFlag, @CloseDate " +
			              ", @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 " +
			              ",@LeadTime,@WIPType,@SupplyWhCode,@OpScheduleType,@ReasonCode,@Remark" +
			              ",@SourceQCId,@SourceQCDId,@SourceQCCode,@SourceMoId,@SourceMoDId,@SourceMoCode,@SourceMoSeq " +
			              ",@CloseUser,@RelsTime,@CloseTime,@OrgClsTime" +
			              ",@CostItemCode,@CostItemName,@AuditStatus,@Iswfcontrolled,@iVerifyState " +
			              ");" +
			              "INSERT INTO mom_morder(MoDId, StartDate, DueDate, MoId)" +
			              " values (@MoDId, @StartDate, @DueDate, @MoId) ");
			// @MoId,@MoDId,@SortSeq,@MoTypeId
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] {"MoId","MoDId","SortSeq","MoTypeId"}, SqlDbType.Int, 4);
			// @MoClass
			CommonCMDParameters.Add_PersistParam(sqlCmd, "MoClass", SqlDbType.TinyInt, 1);
			// @AuxUnitCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, "AuxUnitCode", SqlDbType.NVarChar, 35);
			// @Qty,@MrpQty,@AuxQty,@ChangeRate,@DeclaredQty,@QualifiedInQty
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] {"Qty","MrpQty","AuxQty","ChangeRate","DeclaredQty","QualifiedInQty"},SqlDbType.Decimal, 13);
			//@MoLotCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, "MoLotCode", SqlDbType.NVarChar, 60);
			// @WhCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, "WhCode", SqlDbType.NVarChar, 10);
			// @MDeptCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, "MDeptCode", SqlDbType.NVarChar, 12);
			// @SoType
			CommonCMDParameters.Add_PersistParam(sqlCmd, "SoType", SqlDbType.TinyInt, 1);
			// @SoDId
			CommonCMDParameters.Add_PersistParam(sqlCmd, "SoDId", SqlDbType.Int, 4);
			// @SoCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, "SoCode", SqlDbType.NVarChar, 30);
			// @SoSeq
			CommonCMDParameters.Add_PersistParam(sqlCmd, "SoSeq", SqlDbType.Int, 4);
			// @Status,@OrgStatus
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] {"Status","OrgStatus"},SqlDbType.TinyInt, 1);
			// @BomId,@RoutingId,@CustBomId,@DemandId,@PartId
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] {"BomId","RoutingId","CustBomId","DemandId","PartId"},SqlDbType.Int, 4);
			// @PlanCode,@InvCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] {"PlanCode","InvCode"}, SqlDbType.NVarChar, 20);
			// The SQL uses @Free1 to @Free10, and no other line in this method adds them, so this
			// helper is their source. The next call pairs @SfcFlag, @CrpFlag and @QcFlag with
			// IsSfc, IsCrp and IsQc, the aliases the select gives those columns.
			CommonCMDParameters.Add_InvFree(sqlCmd);
			// @SfcFlag,@CrpFlag,@QcFlag
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "@SfcFlag", "@CrpFlag", "@QcFlag" }, new string[] { "IsSfc", "IsCrp", "IsQc" },SqlDbType.Bit, 1);
			// @CloseDate
			CommonCMDParameters.Add_PersistParam(sqlCmd, "CloseDate", SqlDbType.DateTime, 8);
			// @Define22 to @Define37 appear in the text with no explicit add in this method, so
			// this helper supplies them. Only Define22 through Define37 are in the column list.
			CommonCMDParameters.Add_Define_Detail(sqlCmd);
			// @LeadTime
			CommonCMDParameters.Add_PersistParam(sqlCmd, "LeadTime", SqlDbType.Int , 4);
			// @StartDate,@DueDate
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] {"StartDate","DueDate"},SqlDbType.DateTime, 8);
			// @WIPType,@OpScheduleType
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "WIPType", "OpScheduleType" }, SqlDbType.TinyInt, 1);
			// @SupplyWhCode,@ReasonCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "SupplyWhCode", "ReasonCode" }, SqlDbType.NVarChar, 10);
			// @Remark comes from this helper. Any column added to the SQL text also needs a
			// parameter here, or SQL Server rejects the batch for an undeclared scalar variable.
			CommonCMDParameters.Add_Remark(sqlCmd);
			// @SourceQCCode,@SourceMoCode,@SourceMoSeq
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "SourceQCCode", "SourceMoCode", "SourceMoSeq" }, SqlDbType.NVarChar, 30);
			// @SourceQCId,@SourceQCDId,@SourceMoId,@SourceMoDId
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "SourceQCId", "SourceQCDId", "SourceMoId", "SourceMoDId" }, SqlDbType.Int, 4);
			// @CloseUser
			CommonCMDParameters.Add_PersistParam(sqlCmd, "CloseUser", SqlDbType.NVarChar, 20);
			// @RelsTime,@CloseTime,@OrgClsTime
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "RelsTime", "CloseTime", "OrgClsTime" }, SqlDbType.DateTime, 8);
			// @CostItemCode,@CostItemName
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "CostItemCode", "CostItemName" }, SqlDbType.NVarChar,60);
			// @AuditStatus,@Iswfcontrolled
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "AuditStatus", "Iswfcontrolled" }, SqlDbType.TinyInt,1);
			// @iVerifyState
			CommonCMDParameters.Add_PersistParam(sqlCmd, "iVerifyState", SqlDbType.Int, 4);
			// No Ufts parameters are added, since the insert text never references a stamp.
			return sqlCmd;
		}


		//单据体修改(自动)
		protected SqlCommand _newDefaultUpdateMOrderDetails()
		{
			// Rewrites every column of the line, then StartDate and DueDate in mom_morder. Each
			// statement matches MoDId plus the stamp read for that table's row (@Ufts1 for the
			// line, @Ufts2 for mom_morder). If a row changed after it was read, its statement
			// touches zero rows. The second statement runs whether or not the first matched
			// anything. MoId is among the columns set, so this command can also move a line to
			// another order.
			SqlCommand sqlCmd =
			    new SqlCommand(@"UPDATE mom_orderdetail SET MoId = @MoId, SortSeq = @SortSeq, MoClass = @MoClass, MoTypeId = @MoTypeId, Qty = @Qty, MrpQty = @MrpQty, AuxUnitCode = @AuxUnitCode, AuxQty = @AuxQty, ChangeRate = @ChangeRate, MoLotCode = @MoLotCode, WhCode = @WhCode, MDeptCode = @MDeptCode, SoType = @SoType, SoDId = @SoDId, SoCode = @SoCode, SoSeq = @SoSeq, DeclaredQty = @DeclaredQty, QualifiedInQty = @QualifiedInQty, Status = @Status, OrgStatus = @OrgStatus, BomId = @BomId, RoutingId = @RoutingId, CustBomId = @CustBomId, DemandId = @DemandId, PlanCode = @PlanCode, PartId = @PartId, InvCode = @InvCode" +
			                                ",Free1 = @Free1, Free2 = @Free2, Free3 = @Free3, Free4 = @Free4, Free5 = @Free5, Free6 = @Free6, Free7 = @Free7, Free8 = @Free8, Free9 = @Free9, Free10 = @Free10 " +
			                                ", SfcFlag = @SfcFlag, CrpFlag = @CrpFlag, QcFlag = @QcFlag, CloseDate = @CloseDate" +
			                                ", Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 " +
			                                ", LeadTime = @LeadTime " +
			                                ", WIPType = @WIPType " +
			                                ", SupplyWhCode = @SupplyWhCode " +
			                                ", OpScheduleType = @OpScheduleType " +
			                                ", ReasonCode = @ReasonCode " +
			                                ", Remark = @Remark " +
			                                ", SourceQCId =@SourceQCId " +
			                                ", SourceQCDId = @SourceQCDId " +
			                                ", SourceQCCode = @SourceQCCode " +
			                                ", SourceMoId = @SourceMoId " +
			                                ", SourceMoDId = @SourceMoDId " +
			                                ", SourceMoCode = @SourceMoCode " +
			                                ", SourceMoSeq = @SourceMoSeq " +
			           					", CloseUser = @CloseUser " +
			           					", RelsTime = @RelsTime " +
			           					", CloseTime = @CloseTime " +
			           					", OrgClsTime = @OrgClsTime " +
			                               ", CostItemCode = @CostItemCode" +
			                               ",CostItemName = @CostItemName" +
			                               ",AuditStatus = @AuditStatus" +
			                               ",Iswfcontrolled = @Iswfcontrolled" +
			                               ",iVerifyState = @iVerifyState" +
			               				" WHERE MoDId = @MoDId and Ufts = @Ufts1 ; UPDATE mom_morder SET StartDate = @StartDate, DueDate = @DueDate  WHERE MoDId = @MoDId and Ufts = @Ufts2 ");
			// @MoDId
			sqlCmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((Byte)(10)), ((Byte)(0)), "MoDId", DataRowVersion.Original, null));
			// @MoId,@SortSeq,@MoTypeId
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "MoId", "SortSeq", "MoTypeId" }, SqlDbType.Int, 4);
			// @MoClass
			CommonCMDParameters.Add_PersistParam(sqlCmd, "MoClass", SqlDbType.TinyInt, 1);
			// @AuxUnitCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, "AuxUnitCode", SqlDbType.NVarChar, 35);
			// @Qty,@MrpQty,@AuxQty,@ChangeRate,@DeclaredQty,@QualifiedInQty
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] {"Qty","MrpQty","AuxQty","ChangeRate","DeclaredQty","QualifiedInQty"},SqlDbType.Decimal, 13);
			// @MoLotCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, "MoLotCode", SqlDbType.NVarChar, 60);
			// @WhCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, "WhCode", SqlDbType.NVarChar, 10);
			// @MDeptCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, "MDeptCode", SqlDbType.NVarChar, 12);
			// @SoType
			CommonCMDParameters.Add_PersistParam(sqlCmd, "SoType", SqlDbType.TinyInt, 1);
			// @SoDId
			CommonCMDParameters.Add_PersistParam(sqlCmd, "SoDId", SqlDbType.Int, 4);
			// @SoCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, "SoCode", SqlDbType.NVarChar, 30);
			// @SoSeq
			CommonCMDParameters.Add_PersistParam(sqlCmd, "SoSeq", SqlDbType.Int, 4);
			// @Status,@OrgStatus
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] {"Status","OrgStatus"},SqlDbType.TinyInt, 1);
			// @BomId,@RoutingId,@CustBomId,@DemandId,@PartId
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] {"BomId","RoutingId","CustBomId","DemandId","PartId"},SqlDbType.Int, 4);
			// @PlanCode,@InvCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] {"PlanCode","InvCode"}, SqlDbType.NVarChar, 20);
			// Parameters follow the insert one for one, with two differences. @MoDId is bound
			// above to the Original row version, so the WHERE uses the key as it was read even if
			// the row's current MoDId was edited. The stamps are also added, further below.
			CommonCMDParameters.Add_InvFree(sqlCmd);
			// @SfcFlag,@CrpFlag,@QcFlag
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "@SfcFlag", "@CrpFlag", "@QcFlag" }, new string[] { "IsSfc", "IsCrp", "IsQc" },SqlDbType.Bit, 1);
			// @CloseDate
			CommonCMDParameters.Add_PersistParam(sqlCmd, "CloseDate", SqlDbType.DateTime, 8);
			// The Ufts helper a few lines down takes the names Ufts1 and Ufts2, the aliases the
			// select gives the line's stamp and the mom_morder row's stamp.
			CommonCMDParameters.Add_Define_Detail(sqlCmd);
			// @LeadTime
			CommonCMDParameters.Add_PersistParam(sqlCmd, "LeadTime", SqlDbType.Int, 4);
			// @StartDate,@DueDate
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] {"StartDate","DueDate"},SqlDbType.DateTime, 8);
			// @Ufts1,@Ufts2
			CommonCMDParameters.Add_Ufts_Original(sqlCmd, new string[] {"Ufts1","Ufts2"});
			// @WIPType,@OpScheduleType
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "WIPType", "OpScheduleType" }, SqlDbType.TinyInt, 1);
			// @SupplyWhCode,@ReasonCode
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "SupplyWhCode", "ReasonCode" }, SqlDbType.NVarChar, 10);
			// The parameters are added in a different order from their use in the SQL text. This
			// is harmless, because SqlClient matches parameters of a text command by name.
			CommonCMDParameters.Add_Remark(sqlCmd);
			// @SourceQCCode,@SourceMoCode,@SourceMoSeq
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "SourceQCCode", "SourceMoCode", "SourceMoSeq" }, SqlDbType.NVarChar, 30);
			// @SourceQCId,@SourceQCDId,@SourceMoId,@SourceMoDId
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "SourceQCId", "SourceQCDId", "SourceMoId", "SourceMoDId" }, SqlDbType.Int, 4);
			// @CloseUser
			CommonCMDParameters.Add_PersistParam(sqlCmd, "CloseUser", SqlDbType.NVarChar, 20);
			// @RelsTime,@CloseTime,@OrgClsTime
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "RelsTime", "CloseTime", "OrgClsTime" }, SqlDbType.DateTime, 8);
			// @CostItemCode,@CostItemName
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "CostItemCode", "CostItemName" }, SqlDbType.NVarChar,60);
			// @AuditStatus,@Iswfcontrolled
			CommonCMDParameters.Add_PersistParam(sqlCmd, new string[] { "AuditStatus", "Iswfcontrolled" }, SqlDbType.TinyInt,1);
			// @iVerifyState
			CommonCMDParameters.Add_PersistParam(sqlCmd, "iVerifyState", SqlDbType.Int, 4);
			// ExecuteNonQuery on this batch reports rows changed by both statements together. A
			// result of 1 therefore means only one of the two tables was updated.
			return sqlCmd;
		}


		//单据体删除(自动)
		protected SqlCommand _newDefaultDeleteMOrderDetails()
		{
			// First records the MoDId in mps_lstdeldata with BusType 1 while the line still has the
			// stamp read, then deletes mom_morder, then deletes the line. Each delete is gated by
			// its own stamp.
			SqlCommand sqlCmd =
			    new SqlCommand("INSERT INTO mps_lstdeldata(BusType , DocDid) SELECT 1 , @MoDId WHERE EXISTS (SELECT 1 FROM mom_orderdetail WHERE (MoDId = @MoDId) AND (Ufts = @Ufts1)); DELETE FROM mom_morder WHERE (MoDId = @MoDId) AND (Ufts = @Ufts2); DELETE FROM mom_orderdetail WHERE (MoDId = @MoDId) AND (Ufts = @Ufts1)");

			// @MoDId,@Ufts1,@Ufts2
			sqlCmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((Byte)(10)), ((Byte)(0)), "MoDId", DataRowVersion.Original, null));
			// Adds @Ufts1 and @Ufts2 under the same select alias names. If the line's stamp has
			// changed, nothing is logged and the line delete matches no row, while the mom_morder
			// delete still runs against @Ufts2.
			CommonCMDParameters.Add_Ufts_Original(sqlCmd, new string[]{"Ufts1","Ufts2"});

			// As in the update, @MoDId is bound to the Original row version, so all three
			// statements target the key as it was read.
			return sqlCmd;
		}

        #endregion



#region U8Free

		//取得第一条记录的Id(自动)
		protected SqlCommand _newFirstMoId()
		{
			// Lowest MoId among orders that have at least one line with a mom_morder row; the
			// inner joins drop orders lacking either. With no such order, MIN returns one row
			// holding NULL rather than no row.
			return new SqlCommand("SELECT min(h.MoId) FROM mom_order h,mom_orderdetail d,mom_morder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId");
		}

		//取得上一条记录的Id(自动)
		protected SqlCommand _newPrevMoId()
		{
			// Highest qualifying MoId below @CurrentId. Filtering on d.MoId is equivalent to
			// h.MoId because of the join. Example: with qualifying ids 5, 8 and 12, @CurrentId 8
			// gives 5 and @CurrentId 5 gives NULL. The current id need not qualify, or even exist.
			SqlCommand sqlCmd =
				new SqlCommand("SELECT max(h.MoId) FROM mom_order h,mom_orderdetail d,mom_morder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and d.MoId < @CurrentId");

			// The size argument has no effect on a fixed-size Int. The value is left for the
			// caller to set.
			sqlCmd.Parameters.Add(new SqlParameter("@CurrentId",  SqlDbType.Int, 10));
			return sqlCmd;
		}

		//取得下一条记录的Id(自动)
		protected SqlCommand _newNextMoId()
		{
			// Smallest qualifying MoId above @CurrentId. With ids 5, 8 and 12, @CurrentId 8 gives
			// 12 and @CurrentId 12 gives NULL, which marks the end of the sequence.
			SqlCommand sqlCmd =
				new SqlCommand("SELECT min(h.MoId) FROM mom_order h,mom_orderdetail d,mom_morder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and h.MoId > @CurrentId");

			sqlCmd.Parameters.Add(new SqlParameter("@CurrentId",  SqlDbType.Int, 10));
			return sqlCmd;
		}

		//取得最后一条记录的Id(自动)
		protected SqlCommand _newLastMoId()
		{
			// An order with several lines appears once per line in the join, but repeats do not
			// change MIN or MAX.
			return new SqlCommand("SELECT max(h.MoId) FROM mom_order h,mom_orderdetail d,mom_morder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId");
		}

		//取得第一条已审核记录的Id(自动)
		protected SqlCommand _newAuditFirstMoId()
		{
			// The status filter applies per line, so an order qualifies when any one of its lines
			// has status 3, whatever its other lines hold.
			return new SqlCommand("SELECT min(h.MoId) FROM mom_order h,mom_orderdetail d,mom_morder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId and d.status = 3");
		}

		//取得上一条已审核记录的Id(自动)
		protected SqlCommand _newAuditPrevMoId()
		{
			// @CurrentId may itself be an order without a status-3 line, so this returns the
			// nearest qualifying order below any starting id.
			SqlCommand sqlCmd =
				new SqlCommand("SELECT max(h.MoId) FROM mom_order h,mom_orderdetail d,mom_morder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and d.MoId < @CurrentId and d.status = 3");

			sqlCmd.Parameters.Add(new SqlParameter("@CurrentId",  SqlDbType.Int, 10));
			return sqlCmd;
		}

		//取得下一条已审核记录的Id(自动)
		protected SqlCommand _newAuditNextMoId()
		{
			// Mirror of the previous query: the lowest status-3 order above @CurrentId, or NULL
			// when none remains.
			SqlCommand sqlCmd =
				new SqlCommand("SELECT min(h.MoId) FROM mom_order h,mom_orderdetail d,mom_morder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and h.MoId > @CurrentId and d.status = 3");

			sqlCmd.Parameters.Add(new SqlParameter("@CurrentId",  SqlDbType.Int, 10));
			return sqlCmd;
		}

		//取得最后一条已审核记录的Id(自动)
		protected SqlCommand _newAuditLastMoId()
		{
			// Returns NULL when no line in any joined order has status 3.
			return new SqlCommand("SELECT max(h.MoId) FROM mom_order h,mom_orderdetail d,mom_morder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId and d.status = 3");
		}


        protected SqlCommand _newGetMoId(Hashtable controlParams)
        {
            SqlCommand sqlCmd =
                new SqlCommand("exec Usp_MO_GetMoId");
            // @v_MoId is an Int, the starting order id.
            sqlCmd.Parameters.Add(new SqlParameter("@v_MoId", SqlDbType.Int, 10));
            sqlCmd.Parameters.Add(new SqlParameter("@v_OrdType", SqlDbType.TinyInt, 1));
            // @v_status holds up to two characters, while @v_OrdType and @v_SelType are tinyint
            // values from 0 to 255.
            sqlCmd.Parameters.Add(new SqlParameter("@v_status", SqlDbType.NVarChar, 2));
            sqlCmd.Parameters.Add(new SqlParameter("@v_SelType", SqlDbType.TinyInt, 1));
            // The two data-authority names are passed to the helper as given.
            CommonCMDParameters.Add_DataAuthPara(sqlCmd, new string[] { "@v_str1", "@v_str2" });
            return sqlCmd;
        }

        protected SqlCommand _newGetMoIdByMoCode(Hashtable controlParams)
        {
            SqlCommand sqlCmd =
                new SqlCommand("exec Usp_MO_GetMoIdByMoCode");
            sqlCmd.Parameters.Add(new SqlParameter("@v_MoCode", SqlDbType.NVarChar,30));
            sqlCmd.Parameters.Add(new SqlParameter("@v_OrdType", SqlDbType.TinyInt, 1));
            sqlCmd.Parameters.Add(new SqlParameter("@v_status", SqlDbType.NVarChar, 2));
            sqlCmd.Parameters.Add(new SqlParameter("@v_SelType", SqlDbType.TinyInt, 1));
            CommonCMDParameters.Add_DataAuthPara(sqlCmd, new string[] { "@v_str1", "@v_str2" });
            return sqlCmd;
        }

        /// <summary>
        /// TOP 1 keeps a single row even though an order with three lines appears three times in
        /// the join. When nothing qualifies, this query returns no row at all, unlike the MIN/MAX
        /// queries, which return one NULL row.
        /// </summary>
        protected SqlCommand _newFirstMoIdByMoCode()
        {
            return new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_morder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId order by h.MoCode ASC");
        }

        protected SqlCommand _newPrevMoIdByMoCode()
        {
            SqlCommand sqlCmd =
                new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_morder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and h.MoCode <  @CurrentMoCode order by h.MoCode DESC");

            // Sized to 30 characters, the same as @v_MoCode.
            sqlCmd.Parameters.Add(new SqlParameter("@CurrentMoCode", SqlDbType.NVarChar, 30));
            return sqlCmd;
        }

        protected SqlCommand _newNextMoIdByMoCode()
        {
            SqlCommand sqlCmd =
                new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_morder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and h.MoCode >  @CurrentMoCode order by h.MoCode ASC");

            sqlCmd.Parameters.Add(new SqlParameter("@CurrentMoCode", SqlDbType.NVarChar, 30));
            return sqlCmd;
        }

        /// <summary>
        /// Last order in code order, or no row when nothing qualifies.
        /// </summary>
        protected SqlCommand _newLastMoIdByMoCode()
        {
            return new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_morder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId order by h.MoCode DESC");
        }

        /// <summary>
        /// Code-ordered walk restricted to orders with at least one status-3 line.
        /// </summary>
        protected SqlCommand _newAuditFirstMoIdByMoCode()
        {
            return new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_morder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId and d.status = 3 order by h.MoCode ASC");
        }

        /// <summary>
        /// The current code need not belong to a status-3 order, so this finds the nearest
        /// qualifying code below any starting code.
        /// </summary>
        protected SqlCommand _newAuditPrevMoIdByMoCode()
        {
            SqlCommand sqlCmd =
                new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_morder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and d.status = 3 and h.MoCode < @CurrentMoCode order by h.MoCode DESC");

            sqlCmd.Parameters.Add(new SqlParameter("@CurrentMoCode", SqlDbType.NVarChar,30));
            return sqlCmd;
        }

        protected SqlCommand _newAuditNextMoIdByMoCode()
        {
            SqlCommand sqlCmd =
                new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_morder d1 WHERE h.MoId = d.MoId and d.MoDId = d1.MoDId and d.status = 3 and h.MoCode > @CurrentMoCode order by h.MoCode ASC");

            sqlCmd.Parameters.Add(new SqlParameter("@CurrentMoCode", SqlDbType.NVarChar, 30));
            return sqlCmd;
        }

        /// <summary>
        /// Highest code among orders with a status-3 line, or no row when none exists.
        /// </summary>
        protected SqlCommand _newAuditLastMoIdByMoCode()
        {
            return new SqlCommand("SELECT top 1 h.MoId FROM mom_order h,mom_orderdetail d,mom_morder d1 where h.MoId = d.MoId and d.MoDId = d1.MoDId and d.status = 3 order by h.MoCode DESC");
        }
#endregion	


    }
}

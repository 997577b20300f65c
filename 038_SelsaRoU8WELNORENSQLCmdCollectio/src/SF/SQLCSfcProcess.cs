/*
 * Builds parameterized SqlCommand objects for shop-floor routing work: reading manufacturing
 * order, routing and transfer data, changing routing quantities, dates and links, keeping process
 * routings shared between parts, and preparing work tables in tempdb. Each protected _new method
 * builds a new command with its SQL text and typed parameters. It sets no values and no
 * connection, so the caller fills the values and runs the command. Several commands only name a
 * stored procedure. The tempdb builders create empty tables only when no table of that name
 * exists, so they can run any number of times. Three of the range-filter builders also write SQL
 * column names into a caller-supplied Hashtable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF
{
    #region SQLCSfcProcess

    /// <summary>
    /// Groups the shop-floor routing command builders under the shared SqlCmdCollection base type.
    /// Callers get commands only through the protected _new methods, so this class holds no state
    /// of its own.
    /// </summary>
    public class SQLCSfcProcess : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
    {
        #region Constructor
        /// <summary>
        /// Does no setup, because every command is built on demand by the methods below and nothing
        /// is cached between calls.
        /// </summary>
        public SQLCSfcProcess()
        {
        }
        #endregion

        #region Create SqlCommand methods

        protected SqlCommand _newGetMinSeq()
        {
            SqlCommand cmd = new SqlCommand("select min(d.OpSeq) as opseq"
                    + "	from sfc_morouting h,sfc_moroutingdetail d where h.MoRoutingId = d.MoRoutingId and h.MoDId = @MoDId");
            cmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// Counts the allocation lines of one order, limited to WIPType 1 or 2, that lack a
        /// required value. A line counts when its item is batch-managed and LotNo is null or empty,
        /// or when WhCode is null or empty whatever the item, or when any free item flagged 1 holds
        /// an empty string. The Free columns are compared with '' directly, so a NULL there does
        /// not match and is not counted. A result of 0 means no such line was found.
        /// </summary>
        protected SqlCommand _newGetErrCount()
        {
            // The WIPType test sits outside the doubled parentheses, so it narrows the whole OR
            // group and not only its last term.
            SqlCommand cmd = new SqlCommand("select count(1) from mom_moallocate d,inventory i where d.MoDId =  @MoDId and d.InvCode = i.cInvCode and ((i.bInvBatch = 1 and coalesce(d.LotNo,'') = '') "
                    +" or  ( coalesce(d.WhCode,'') = '') or (i.bFree1 = 1 and d.Free1 = '') or (i.bFree2 = 1 and d.Free2 = '') or (i.bFree3 = 1 and d.Free3 = '') "
                    +" or (i.bFree4 = 1 and d.Free4 = '') or (i.bFree5 = 1 and d.Free5 = '') or (i.bFree6 = 1 and d.Free6 = '') or (i.bFree7 = 1 and d.Free7 = '') "
                    +" or (i.bFree8 =1  and d.Free8 = '')  or (i.bFree9 = 1 and d.Free9 = '') or (i.bFree10 = 1 and d.Free10 = '')) and d.WIPType in (1,2) ");
            cmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
            return cmd;
        }


        protected SqlCommand _newGetOrderDataByMoDId()
        {
            // StartDate and DueDate come from the standard order row, falling back to the
            // repetitive order's FUSD and LUCD. Type is 1 when PartProLineDId is missing or 0 and
            // 2 otherwise. Status defaults to '4' when null. For example, a line with only a
            // repetitive row holding PartProLineDId 7 gets Type 2 and takes its StartDate from
            // FUSD.
            SqlCommand cmd = new SqlCommand("select MOrder.MoCode as MoCode,Orderdetail.SortSeq as SortSeq,OrderDetail.PartId as PartId,OrderDetail.Qty as Qty"
                    +",OrderDetail.SoType as SoType,coalesce(OrderDetail.SoCode,'') as SoCode,coalesce(OrderDetail.SoSeq,0) as SoSeq,coalesce(OrderDetail.AuxUnitCode,'') as AuxUnitCode,"
                    +"coalesce(ComputationUnit.cComUnitName,'') as AuxUnitName,OrderDetail.AuxQty as AuxQty,OrderDetail.ChangeRate as ChangeRate,OrderDetail.Free1 as Free1,OrderDetail.Free2 as Free2,OrderDetail.Free3 as Free3,"
                    +"Orderdetail.QualifiedInQty as QualifiedInQty, OrderDetail.Free4 as Free4,OrderDetail.Free5 as Free5,OrderDetail.Free6 as Free6,OrderDetail.Free7 as Free7,OrderDetail.Free8 as Free8,"
                    +"OrderDetail.Free9 as Free9,OrderDetail.Free10 as Free10,coalesce(mom_morder.StartDate,mom_remorder.FUSD) as StartDate,coalesce(mom_morder.DueDate,mom_remorder.LUCD) as DueDate,"
                    +"mom_remorder.FUCD as FUCD,mom_remorder.LUSD as LUSD,mom_remorder.DailyQty as DailyQty,"
                    +"mom_remorder.WcID as WcID,OrderDetail.OpScheduleType as OpScheduleType,coalesce(mom_remorder.AuxDailyQty,0) as AuxDailyQty,coalesce(Orderdetail.MoLotCode,'') as MoLotCode,"
                    +"coalesce(Orderdetail.MDeptCode,'') as DepCode,coalesce(Department.cDepName,'') as DepName,coalesce(Orderdetail.Status,'4') as Status,"
                    +"Orderdetail.LeadTime as LeadTime,coalesce(mom_remorder.Days,0) as Days,coalesce(mom_remorder.PartProLineDId,0) as PartProLineDId,"
                    +"Type = case when coalesce(mom_remorder.PartProLineDId,0) = 0 then 1 else 2 end,OrderDetail.MrpQty as MrpQty,OrderDetail.MoClass as MoClass,"
                    +"coalesce(Orderdetail.SourceMoCode,'') as SourceMoCode,coalesce(Orderdetail.SourceMoSeq ,0) as SourceMoSeq,coalesce(Orderdetail.SourceQCCode ,'') as SourceQCCode"
                    +" from mom_order MOrder,mom_orderdetail Orderdetail left outer join mom_morder on mom_morder.MoDId = OrderDetail.MoDId "
                    +" left outer join mom_remorder on mom_remorder.MoDId = OrderDetail.MoDId"
                    +" left outer join ComputationUnit on ComputationUnit.cComunitCode = OrderDetail.AuxUnitCode"
                    +" left outer join Department on Department.cDepCode = Orderdetail.MDeptCode"
                    +" where MOrder.MoId = Orderdetail.MoId and Orderdetail.MoDId = @MoDId ");
            cmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// Reads the auxiliary unit code and the change rate stored on a single routing detail
        /// line, picked by its MoRoutingDId.
        /// </summary>
        protected SqlCommand _newGetAuxDataByMoRoutingDId()
        {
            SqlCommand cmd = new SqlCommand("select AuxUnitCode,ChangeRate from sfc_moroutingdetail where MoRoutingDId = @MoRoutingDId ");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", SqlDbType.Int, 10));
            return cmd;
        }

        protected SqlCommand _newGetDeleteFlagFromOrder()
        {
            SqlCommand cmd = new SqlCommand("select a.opseq,qty = coalesce(sum(b.issqty),0) from sfc_moroutingdetail a inner join sfc_morouting c on a.moroutingid = c.moroutingid "
                    + " left outer join mom_moallocate b on a.opseq = b.opseq and c.modid = b.modid where c.moroutingid = @MoRoutingID group by a.opseq ");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingID", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// Returns the apply document code, the line sort sequence and the ApplyDId for one apply
        /// detail line. It returns no row when the id matches nothing.
        /// </summary>
        protected SqlCommand _newGetApplyDataByApplyDId()
        {
            SqlCommand cmd = new SqlCommand("select m.doccode as ApplyCode,d.sortseq as ApplySeq,d.ApplyDId as ApplyDId from ecn_ecnapply m,ecn_ecnapplydetail d"
                    +" where m.applyid = d.applyid and d.ApplyDId = @ApplyDId");
            cmd.Parameters.Add(new SqlParameter("@ApplyDId", SqlDbType.Int, 10));
            return cmd;
        }

        protected SqlCommand _newGetOpDesc()
        {
            SqlCommand cmd = new SqlCommand("select Description from sfc_moroutingdetail where MoDId = @MoDId and OpSeq = @OpSeq and @IsSfc = 1 "
                    +" union select Description from sfc_proutingdetail where PRoutingId = @MoDId  and OpSeq = @OpSeq and @IsSfc = 0");
            cmd.Parameters.Add(new SqlParameter("@IsSfc", SqlDbType.Bit, 10));
            cmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@OpSeq", SqlDbType.NVarChar, 4));
            return cmd;
        }

        /// <summary>
        /// Runs the stored procedure Usp_SF_UpdOpSeqQtyByMo. The quantity, order, operation and
        /// type parameters are declared for the caller to fill.
        /// </summary>
        protected SqlCommand _newUpdOpSeqQtyByMo()
        {
            SqlCommand cmd = new SqlCommand("exec Usp_SF_UpdOpSeqQtyByMo");
            cmd.Parameters.Add(new SqlParameter("@MoQty", SqlDbType.Decimal));
            cmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@OpSeq", SqlDbType.NChar));
            cmd.Parameters.Add(new SqlParameter("@Type", SqlDbType.Int));
            return cmd;
        }

        protected SqlCommand _newUpdMoRoutingDIdByMoDetail()
        {
            SqlCommand cmd = new SqlCommand("update i set i.MoRoutingDId = d.MoRoutingDId from sfc_moroutinginsp i,sfc_moroutingdetail d"
                    +" where d.MoRoutingId = @MoRoutingId and d.MoRoutingInspId = i.MoRoutingInspId");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingId", SqlDbType.Int));
            return cmd;
        }

        protected SqlCommand _newUpdResQtyByMo()
        {
            SqlCommand cmd = new SqlCommand("update d1 set d1.WorkHour = d1.WorkHour / h.Qty * @NewMoQty from sfc_morouting h,sfc_moroutingdetail d,sfc_moroutingres d1"
                    +" where h.MoDId = @MoDId  and h.MoRoutingId = d.MoRoutingId and d.MoRoutingDId = d1.MoRoutingDId and d1.BaseType = 1 ; update sfc_morouting set qty = @NewMoQty "
                    +" where MoDId = @MoDId");
            cmd.Parameters.Add(new SqlParameter("@NewMoQty", SqlDbType.Decimal));
            cmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Creates two permanent work tables in tempdb if they are not there yet. SELECT INTO from
        /// sfc_moroutingres with the always-false 1 = 2 copies only column types, so each table
        /// starts empty. Expressions such as space(4) or convert(datetime, ...) set the types of
        /// the new columns. tmp_resrelation also gets an identity id and an index on PlanFlag. A
        /// table that already exists is kept as it is, with whatever columns it has. Such tables
        /// last until they are dropped or the server restarts.
        /// </summary>
        protected SqlCommand _newCreateTmpTableUpdDate()
        {
            SqlCommand cmd = new SqlCommand("if (not exists (select 1 from tempdb..sysobjects where name = 'tmp_resrelation'))"
                    +" begin select id = identity(int,1,1), MoRoutingDid = MoRoutingResId, RoutingResId = MoRoutingResId, OpSeq = space(4), ResSeq, PlanFlag "
                    +",RelRoutingResId = MoRoutingResId,  RelOpSeq = space(4), RelResSeq = ResSeq, SPId = MoRoutingResId,DeliveryDays = ResSeq "
                    +" into tempdb..tmp_resrelation "
                    +" from sfc_moroutingres where 1 = 2 "
                    +" create index idx_resrelation on tempdb..tmp_resrelation(PlanFlag) " 
                    +" end; if (not exists (select 1 from tempdb..sysobjects where name = 'tmp_resschedule')) "
                    +"	select MoRoutingDId, RoutingResId = MoRoutingResId, Type = 2, Date = convert(datetime,'1900-1-1'), IdleHours1 = WorkHour, OpHours = WorkHour, IdleHours2 = WorkHour, SPId = MoRoutingDId "
                    +"	into tempdb..tmp_resschedule"
                    +" from sfc_moroutingres where 1 = 2 ");
            return cmd;
        }

        /// <summary>
        /// Creates the empty tempdb table tmp_proutingpart when absent. Its columns are typed after
        /// bom_parent.ParentId and ParentScrap, through SELECT INTO with no rows. IDENTITY numbers
        /// the Id column from 1.
        /// </summary>
        protected SqlCommand _newCreateTmpTableSharingPRouting()
        {
            SqlCommand cmd = new SqlCommand("if (not exists (select 1 from tempdb..sysobjects where name = 'tmp_proutingpart')) "
                    +"	select Spid = ParentId,IDENTITY(int,1,1) as Id,PRoutingId=ParentId,PartId=ParentId,SharingPartId=ParentId,ParentScrap into " 
                    +" tempdb..tmp_proutingpart from bom_parent where 1 = 2 ");
            return cmd;
        }

        /// <summary>
        /// Runs the stored procedure Usp_SF_ScheduleOpPlanDate. The type, selection, routing,
        /// production line, days and lead-time parameters are declared for the caller to fill.
        /// </summary>
        protected SqlCommand _newScheduleOpPlanDate()
        {
            SqlCommand cmd = new SqlCommand("exec Usp_SF_ScheduleOpPlanDate ");
            cmd.Parameters.Add(new SqlParameter("@v_Type", SqlDbType.TinyInt));
            cmd.Parameters.Add(new SqlParameter("@v_Sel", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@v_MoRoutingId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@v_PartProLineDId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@v_Days", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@v_LeadTime", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Writes the same StartDate and DueDate onto every detail line of one routing. Lines are
        /// not dated one by one here.
        /// </summary>
        protected SqlCommand _newUpdMoRoutingDateByMo()
        {
            SqlCommand cmd = new SqlCommand("update sfc_moroutingdetail set StartDate = @StartDate,DueDate = @DueDate where MoRoutingId = @MoRoutingId");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@StartDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@DueDate", SqlDbType.DateTime));
            return cmd;
        }

        protected SqlCommand _newAddCommonPRouting()
        {
            SqlCommand cmd = new SqlCommand("insert into sfc_proutingpart(AutoId,PRoutingId,PartId,SharingPartId)"
                    +" select newid(),PRoutingId,@PartId,@SharingPartId from sfc_proutingpart where PartId = @SharingPartId and PRoutingId <> @PRoutingId and " 
                    +" not exists (select 1 from sfc_proutingpart where PartId =  @PartId and SharingPartId = 0)");
            cmd.Parameters.Add(new SqlParameter("@cAcc_Id", SqlDbType.NVarChar, 3));
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@SharingPartId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int));
            return cmd;
        }

        protected SqlCommand _newGetIdsOfMOrderToSfc(Hashtable controlParams)
        {
            // @SoType 0 ignores sales orders. 1 and 3 keep only lines of that SoType, each with
            // its own code range (SSoCode/ESoCode and SPSoCode/EPSoCode). The date pairs use
            // BETWEEN, so both ends are inclusive.
            SqlCommand cmd = new SqlCommand("select MoDId = mom_orderdetail.MoDId, MoCode = mom_order.MoCode, SortSeq = mom_orderdetail.SortSeq "
                    +" , SuccFlag = 1, CResource = space(30) " 
                    +" from mom_orderdetail inner join mom_order on mom_orderdetail.moid = mom_order.moid "
                    +" inner join mom_morder on mom_orderdetail.modid = mom_morder.modid inner join bas_part on mom_orderdetail.PartId = bas_part.PartId "
                    +" left outer join mom_motype on mom_orderdetail.motypeid = mom_motype.motypeid "
                    +" where mom_orderdetail.routingid > 0 and mom_order.MoCode >= @SMocode and (@EMocode = '' or mom_order.MoCode <= @EMocode)"
                    +" and mom_orderdetail.SortSeq >= @SMoSeq and (@EMoSeq = -1 or mom_orderdetail.SortSeq <= @EMoSeq) and mom_orderdetail.Status = 3 and mom_orderdetail.SfcFlag = 0"
                    +" and (isnull(mom_orderdetail.RoutingId,0) > 0 or  isnull(mom_orderdetail.CustBomId,0) > 0) "
                    +" and mom_morder.StartDate between @SDate and @EDate and mom_morder.DueDate between @SDueDate and @EDueDate"
                    +" and coalesce(mom_orderdetail.ReasonCode,'') >= @SReasonCode and ( @EReasonCode = '' or coalesce(mom_orderdetail.ReasonCode,'') <= @EReasonCode)"
                    +" and  coalesce(mom_orderdetail.MDeptCode,'') >= @SDepCode and ( @EDepCode = '' or coalesce(mom_orderdetail.MDeptCode,'') <= @EDepCode)"
                    +" and bas_part.InvCode >= @SPartCode and (@EPartCode = '' or bas_part.InvCode <= @EPartCode)"
                    +" and ( @SoType = 0 "
                    +" or ( @SoType = 1 and mom_orderdetail.SoType = 1 and  coalesce(mom_orderdetail.SoCode,'') >= @SSoCode and ( @ESoCode = '' or coalesce(mom_orderdetail.SoCode,'') <= @ESoCode))"
                    +" or ( @SoType = 3 and mom_orderdetail.SoType = 3 and coalesce(mom_orderdetail.SoCode,'') >= @SPSoCode and ( @EPSoCode = '' or coalesce(mom_orderdetail.SoCode,'') <= @EPSoCode)))"
                    +" and  coalesce(mom_motype.motypecode,'') >= @SMoType and ( @EMoType = '' or coalesce(mom_motype.motypecode,'') <= @EMoType) ");
            cmd.Parameters.Add(new SqlParameter("@SMoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SMoSeq", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@EMoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EMoSeq", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt));
            cmd.Parameters.Add(new SqlParameter("@SSoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@ESoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SPSoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EPSoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SReasonCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EReasonCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SDepCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EDepCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SPartCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EPartCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SDueDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@EDueDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@SMoType", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EMoType", SqlDbType.NVarChar));
            // When a Hashtable is passed, records under KeyDepartment which SQL column holds the
            // department code of the selected rows.
            if (controlParams != null)
            {
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }
            return cmd;
        }

        protected SqlCommand _newGetIdsOfRemOrderToSfc(Hashtable controlParams)
        {
            SqlCommand cmd = new SqlCommand("select MoDId = mom_orderdetail.MoDId, MoCode = mom_order.MoCode, SortSeq = mom_orderdetail.SortSeq "
                    +" , SuccFlag = 1, CResource = space(30) " 
                    +" from mom_orderdetail inner join mom_order on mom_orderdetail.moid = mom_order.moid "
                    +" inner join mom_remorder on mom_orderdetail.modid = mom_remorder.modid inner join bas_part on mom_orderdetail.PartId = bas_part.PartId "
                    +" inner join sfc_workcenter on mom_remorder.wcid = sfc_workcenter.wcid "
                    +" left outer join mom_motype on mom_orderdetail.motypeid = mom_motype.motypeid "
                    +" where mom_orderdetail.routingid > 0 and mom_order.MoCode >= @SMocode and (@EMocode = '' or mom_order.MoCode <= @EMocode)"
                    +" and mom_orderdetail.SortSeq >= @SMoSeq and (@EMoSeq = -1 or mom_orderdetail.SortSeq <= @EMoSeq) and mom_orderdetail.Status = 3 and  mom_orderdetail.SfcFlag = 0"
                    +" and (isnull(mom_orderdetail.RoutingId,0) > 0 or isnull(mom_orderdetail.CustBomId,0) > 0) "
                    +" and mom_remorder.FUSD between @SDate and @EDate and mom_remorder.LUCD between @SDueDate and @EDueDate"
                    +" and  coalesce(mom_orderdetail.ReasonCode,'') >= @SReasonCode and ( @EReasonCode = '' or coalesce(mom_orderdetail.ReasonCode,'') <= @EReasonCode)"
                    +" and coalesce(mom_orderdetail.MDeptCode,'') >= @SDepCode and ( @EDepCode = '' or coalesce(mom_orderdetail.MDeptCode,'') <= @EDepCode)" 
                    +" and  bas_part.InvCode >= @SPartCode and (@EPartCode = '' or bas_part.InvCode <= @EPartCode)" 
                    +" and ( @SoType = 0 "
                    +" or ( @SoType = 1 and mom_orderdetail.SoType = 1 and coalesce(mom_orderdetail.SoCode,'') >= @SSoCode and ( @ESoCode = '' or coalesce(mom_orderdetail.SoCode,'') <= @ESoCode))"
                    +" or  ( @SoType = 3 and mom_orderdetail.SoType = 3 and coalesce(mom_orderdetail.SoCode,'') >= @SPSoCode and ( @EPSoCode = '' or coalesce(mom_orderdetail.SoCode,'') <= @EPSoCode)))" 
                    +" and coalesce(mom_motype.motypecode,'') >= @SMoType and  ( @EMoType = '' or coalesce(mom_motype.motypecode,'') <= @EMoType) "
                    +" and sfc_workcenter.wccode >= @SWcCode and ( @EWcCode = '' or sfc_workcenter.wccode <= @EWcCode ) " 
                    );
            cmd.Parameters.Add(new SqlParameter("@SMoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SMoSeq", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@EMoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EMoSeq", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt));
            cmd.Parameters.Add(new SqlParameter("@SSoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@ESoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SPSoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EPSoCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SReasonCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EReasonCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SDepCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EDepCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SPartCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EPartCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@SDueDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@EDueDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@SMoType", SqlDbType.NVarChar));
            cmd.Parameters.Add(new SqlParameter("@EMoType", SqlDbType.NVarChar));
            if (controlParams != null)
            {
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }
            return cmd;
        }

        /// <summary>
        /// Runs the stored procedure Usp_SF_GenMORouting with type, user, processing date, order
        /// line and account parameters. The account id is limited to 3 characters and the user to
        /// 20.
        /// </summary>
        protected SqlCommand _newMomOrderToSfc()
        {
            SqlCommand cmd = new SqlCommand("exec Usp_SF_GenMORouting ");
            cmd.Parameters.Add(new SqlParameter("@v_Type", SqlDbType.TinyInt, 1));
            cmd.Parameters.Add(new SqlParameter("@v_User", SqlDbType.NVarChar, 20));
            cmd.Parameters.Add(new SqlParameter("@v_ProcDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_MoDId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@v_AccId", SqlDbType.NVarChar, 3));
            return cmd;
        }

        protected SqlCommand _newUpdMoRoutingDWorkShiftQty()
        {
            SqlCommand cmd = new SqlCommand("update sfc_moroutingshift set CompletedQty = CompletedQty + @Qty" 
                    +"	where MoRoutingDId = @MoRoutingDId and WorkShiftId = @WorkShiftId");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@WorkShiftId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@Qty", SqlDbType.Decimal));
            return cmd;
        }

        /// <summary>
        /// Runs the stored procedure Usp_SF_UpdMoRoutingBalQtyByTransFrom for one transform id,
        /// with a type value the caller fills.
        /// </summary>
        protected SqlCommand _newUpdMoRoutingBalQtyByTransFrom()
        {
            SqlCommand cmd = new SqlCommand("exec Usp_SF_UpdMoRoutingBalQtyByTransFrom");
            cmd.Parameters.Add(new SqlParameter("@v_transformid", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@v_type", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Runs the stored procedure Usp_SF_UpdMoRoutingQtyByTransFrom. It declares the same
        /// transform id and type parameters as the balance procedure above.
        /// </summary>
        protected SqlCommand _newUpdMoRoutingQtyByTransFrom()
        {
            SqlCommand cmd = new SqlCommand("exec Usp_SF_UpdMoRoutingQtyByTransFrom");
            cmd.Parameters.Add(new SqlParameter("@v_transformid", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@v_type", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Runs the stored procedure Usp_SF_UpdMRoutingQty with type, id, quantity and ufts
        /// parameters. The ufts is declared as NVarChar with no fixed size.
        /// </summary>
        protected SqlCommand _newUsp_SF_UpdMRoutingQty()
        {
            SqlCommand cmd = new SqlCommand("exec Usp_SF_UpdMRoutingQty");
            cmd.Parameters.Add(new SqlParameter("@v_type", SqlDbType.Int)); 
            cmd.Parameters.Add(new SqlParameter("@v_id", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@v_qty", SqlDbType.Decimal));
            cmd.Parameters.Add(new SqlParameter("@v_ufts", SqlDbType.NVarChar));
            return cmd;
        }

        protected SqlCommand _newGetLastVersionPRoutingIdByPartId()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("select top 1 a.PRoutingId from sfc_prouting a , sfc_proutingpart b where a.RountingType = 1 and a.status = 3 and a.PRoutingId = b.PRoutingId and b.PartId = @PartId and a.VersionEffDate < @EffDate order by a.VersionEffDate desc ");
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@EffDate", SqlDbType.DateTime, 8));
            return cmd;
        }

        protected SqlCommand _newGetNextVersionPRoutingIdByPartId()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("select top 1 a.PRoutingId from sfc_prouting a , sfc_proutingpart b where a.RountingType = 1 and a.PRoutingId = b.PRoutingId and b.PartId = @PartId and a.VersionEffDate > @EffDate order by a.VersionEffDate ");
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@EffDate", SqlDbType.DateTime, 8));
            return cmd;
        }

        protected SqlCommand _newGetNextVersionEffDateByPartId()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("select top 1 a.VersionEffDate from sfc_prouting a , sfc_proutingpart b where a.RountingType = 1 and a.status = 3 and a.PRoutingId = b.PRoutingId and b.PartId = @PartId and a.VersionEffDate > @EffDate "
                    +" order by VersionEffDate asc ");
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@EffDate", SqlDbType.DateTime, 8));
            return cmd;
        }

        protected SqlCommand _newUpdVersionEffDateByPRoutingId()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("update sfc_prouting set VersionEffDate = @EffDate where PRoutingId = @PRoutingId ");
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@EffDate", SqlDbType.DateTime, 8));
            return cmd;
        }

        protected SqlCommand _newUpdVersionEndDateByPRoutingId()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("update sfc_prouting set VersionEndDate = @EffDate where PRoutingId = @PRoutingId ");
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@EffDate", SqlDbType.DateTime, 8));
            return cmd;
        }

        /// <summary>
        /// Removes every part link of one process routing, shared or not.
        /// </summary>
        protected SqlCommand _newDeleteSharingPRouting()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("delete sfc_proutingpart where PRoutingId = @PRoutingId");
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", SqlDbType.Int, 10));
            return cmd;
        }

        protected SqlCommand _newDeleteCommonPRouting()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("delete sfc_proutingpart where PRoutingId <> @PRoutingId and PartId = @PartId and SharingPartId = @SharingPartId");
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@SharingPartId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Runs the stored procedure Usp_SF_AddSharingPRouting for one routing and one account id.
        /// </summary>
        protected SqlCommand _newAddSharingPRouting()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("exec Usp_SF_AddSharingPRouting ");
            cmd.Parameters.Add(new SqlParameter("@cAcc_Id", SqlDbType.NVarChar, 3));
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// Creates the empty tempdb table tmp_trans when absent. Its column types are copied from
        /// sfc_optransform through SELECT INTO with the false 1 = 2 filter.
        /// </summary>
        protected SqlCommand _newCreateTmpTableBFAllocate()
        {
            SqlCommand cmd = new SqlCommand("if (not exists (select 1 from tempdb..sysobjects where name = 'tmp_trans')) "
                    +"	select Spid = MoRoutingDId,TransformType,MoRoutingDId, TransQty = TransOutQty, AllocateId = MoRoutingDId " 
                    +"	into tempdb..tmp_trans "
                    +" from sfc_optransform where 1 = 2 ");
            return cmd;
        }

        protected SqlCommand _newOpTransformDCL()
        {
            // DMassUnit turns MassUnit 1, 2 and 3 into fixed labels and anything else into ''. The
            // In-prefixed unit and rate columns are renamed to AuxUnitCode and ChangeRate.
            SqlCommand cmd = new SqlCommand("select TransformId,DocCode,SoType,SoDId,SoId,SoCode,SoSeq,MoDId,MoCode,MoSeq,Cuscode as CusCode,CusName as CusName,VendorCode as "
                    +"VenCode,VenName,VenAbbName,WcId,OpSeq,ContractID,Convert(nvarchar(40),ContractStrCode) as ContractType,UrgentFlag=0,CheckTypeCode,Dept,DDate=@Date,Maker=@User "
                    + ", Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7  "
                    + ", Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14  "
                    + ", Define15 AS Define15, Define16 AS Define16 "
                    + " ,InvCode,DeclareQty=DeclareQty - DeclaredQty, Free1, Free2, Free3,"
                    +"	Free4, Free5, Free6, Free7, Free8, Free9, Free10 "
                    +",CSource='工序转移单',CCheckTypeCode='PCS',MoRoutingDId,QtMethod, DtMethod,DtRate,DtNum,DtStyle,QcProjectId,QtLevel,AqlVal,MassDate,MassUnit "
                    +",DMassUnit = case MassUnit when 1 then '年' when 2 then '月' when 3 then '日' else '' end,InAuxUnitCode as AuxUnitCode,InChangeRate as ChangeRate,AuxDeclareQty as AuxQty,PCSTRANSTYPE = OpTransType,MoLotCode "
                    +" from v_sfc_optransform "
                    +" where TransformId = @TransformId and DeclareQty - DeclaredQty > 0");
            cmd.Parameters.Add(new SqlParameter("@TransformId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Date", SqlDbType.DateTime, 10));
            cmd.Parameters.Add(new SqlParameter("@User", SqlDbType.NVarChar, 20));
            return cmd;
        }

        /// <summary>
        /// Sums the issued quantity of one order's allocation lines for one operation. SUM over no
        /// rows returns NULL rather than 0, so callers must handle a null result.
        /// </summary>
        protected SqlCommand _newCanDeleteByOrder()
        {
            SqlCommand cmd = new SqlCommand("select sum(issqty) from mom_moallocate where modid = @MoDID and opseq = @OpSeq ");
            cmd.Parameters.Add(new SqlParameter("@MoDID", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@OpSeq", SqlDbType.NVarChar));
            return cmd;
        }

        /// <summary>
        /// Runs the stored procedure Usp_SF_UpdAllocateOpSeq for one order line and account id.
        /// </summary>
        protected SqlCommand _newUpdAllocateOpSeq()
        {
            SqlCommand cmd = new SqlCommand("exec Usp_SF_UpdAllocateOpSeq ");
            cmd.Parameters.Add(new SqlParameter("@v_MoDId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@v_AccId", SqlDbType.NVarChar, 3));
            return cmd;
        }

        protected SqlCommand _newUpdMoRoutingStartDate()
        {
            SqlCommand cmd = new SqlCommand("update sfc_moroutingdetail set StartDate = @StartDate " 
                    + " where MoRoutingId = @MoRoutingId "
                    + ";update sfc_morouting set ModifyDate = @ModifyDate,ModifyUser = @ModifyUser,ModifyTime = getdate() from sfc_morouting where sfc_morouting.MoRoutingId = @MoRoutingId ");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@StartDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime, 10));
            cmd.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar, 20));
            return cmd;
        }

        /// <summary>
        /// Does the same as the start-date update but writes DueDate, and it stamps the header in
        /// the same way.
        /// </summary>
        protected SqlCommand _newUpdMoRoutingDueDate()
        {
            SqlCommand cmd = new SqlCommand("update sfc_moroutingdetail set DueDate = @DueDate " 
                    + " where MoRoutingId = @MoRoutingId "
                    + ";update sfc_morouting set ModifyDate = @ModifyDate,ModifyUser = @ModifyUser,ModifyTime = getdate() from sfc_morouting where sfc_morouting.MoRoutingId = @MoRoutingId ");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingId", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@DueDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@ModifyDate", SqlDbType.DateTime, 10));
            cmd.Parameters.Add(new SqlParameter("@ModifyUser", SqlDbType.NVarChar, 20));
            return cmd;
        }

        /// <summary>
        /// Lists order routings with item, unit, order and audit columns, sorted by MoCode and then
        /// SortSeq. The inner joins to inventory and ComputationUnit drop lines whose part has no
        /// inventory or unit row. MoClass is '3' when no standard start date exists, '1' for
        /// MoClass 1 and '2' otherwise. User names come from a user table in another database
        /// through left joins.
        /// </summary>
        protected SqlCommand _newGetMoRoutings(Hashtable controlParams)
        {
            SqlCommand cmd = null;
            // The first WHERE group chooses the order kinds. @MoClassRept 3 admits orders with no
            // standard start date. Orders with no repetitive FUSD are admitted when their moclass
            // equals @MoClassStd or @MoClassNonStd. Status 3 is always kept, plus whatever status
            // @IsClosed names. Unlike the generation queries, sotype 0 lines always pass here.
            // UnQualifiedInQty is mrpqty minus Qualifiedinqty.
            cmd = new SqlCommand("select '' AS selcol,mom_order.MoCode as MoCode,mom_orderdetail.SortSeq,ufts = coalesce(mom_morder.ufts,mom_remorder.ufts),mom_orderdetail.MoDId,mom_orderdetail.MoId,"
                        +"MoClass = (case when coalesce(mom_morder.StartDate,'') = '' then '3' when mom_orderdetail.MoClass = 1 then '1' else '2' end),inventory.cInvCode AS InvCode,inventory.cInvAddCode AS "
                        +"InvAddCode,inventory.cInvName AS InvName,  inventory.cInvStd AS InvStd,bas_part.cBasEngineerFigNo AS BasEngineerFigNo,Inventory.cComUnitCode AS "
                        +"InvUnitCode,ComputationUnit.cComUnitName AS InvUnitName,mom_orderdetail.Free1 AS InvFree_1,mom_orderdetail.Free2 AS InvFree_2,mom_orderdetail.Free3 AS "
                        +"InvFree_3,mom_orderdetail.Free4 AS InvFree_4,mom_orderdetail.Free5 AS InvFree_5,  mom_orderdetail.Free6 AS InvFree_6,mom_orderdetail.Free7 AS "
                        +"InvFree_7,mom_orderdetail.Free8 AS InvFree_8,mom_orderdetail.Free9 AS InvFree_9,mom_orderdetail.Free10 AS InvFree_10,inventory.cInvDefine1 AS "
                        +"InvDefine_1,inventory.cInvDefine2 AS InvDefine_2,inventory.cInvDefine3 AS InvDefine_3,inventory.cInvDefine4 AS InvDefine_4, inventory.cInvDefine5 AS "
                        +"InvDefine_5,inventory.cInvDefine6 AS InvDefine_6,inventory.cInvDefine7 AS InvDefine_7,inventory.cInvDefine8 AS InvDefine_8,inventory.cInvDefine9 AS "
                        +"InvDefine_9,inventory.cInvDefine10 AS InvDefine_10,inventory.cInvDefine11 AS InvDefine_11,inventory.cInvDefine12 AS InvDefine_12,  inventory.cInvDefine13 "
                        +"AS InvDefine_13,inventory.cInvDefine14 AS InvDefine_14,inventory.cInvDefine15 AS InvDefine_15,inventory.cInvDefine16 AS InvDefine_16,mom_motype.motypecode "
                        +"AS MoTypeCode,mom_motype.description AS MoTypeDesc,sfc_workcenter.wccode AS WcCode,sfc_workcenter.description AS WcDesc,  mom_remorder.dailyqty AS "
                        +"DailyQty,mom_remorder.auxdailyqty AS AuxDailyQty,mom_remorder.days AS Days,coalesce(mom_morder.StartDate,mom_remorder.FUSD) AS StartDate,coalesce(mom_morder.DueDate,mom_remorder.LUCD) AS "
                        +"DueDate,mom_orderdetail.SourceMoCode as SourceMoCode,mom_orderdetail.SourceMoSeq as SourceMoSeq,mom_orderdetail.SourceQCCode as SourceScrapCode, mom_orderdetail.qty "
                        +"AS QTY,mom_orderdetail.mrpqty AS MrpQty,mom_orderdetail.auxunitcode AS AuxUnitCode,cc.cComUnitName AS "
                        +"AuxUnitName,mom_orderdetail.auxqty AS AuxQty,mom_orderdetail.changerate AS ChangeRate,mom_orderdetail.declaredqty AS DeclaredQty,mom_orderdetail.Qualifiedinqty As QualifiedInQty,UnQualifiedInQty = mom_orderdetail.mrpqty - mom_orderdetail.Qualifiedinqty, "
                        +"mom_orderdetail.molotcode AS MoLotCode,mom_orderdetail.MDeptcode AS DeptCode,Department.cDepName AS DeptName,mom_orderdetail.socode AS SoCode,mom_orderdetail.soseq AS "
                        +"SoSeq,SoType = (case when mom_orderdetail.sotype = 1 then '1' when mom_orderdetail.sotype = 3 then '3' else '0' end),  Status = (case when mom_orderdetail.Status = 1 then '1' when mom_orderdetail.Status = 2 then '2' when mom_orderdetail.Status = 3 then '3' else '4' end),mom_orderdetail.reasoncode "
                        +"AS ReasonCode,reason.creasonname AS "
                        +"ReasonName,mom_orderdetail.remark AS Remark,sfc_morouting.moroutingid AS MoRoutingId,u1.cUser_Name as CreateUser ,sfc_morouting.CreateDate as CreateDate,u2.cUser_Name as ModifyUser,sfc_morouting.ModifyDate as ModifyDate, sfc_morouting.CreateTime,sfc_morouting.ModifyTime, " 
                        +"sfc_morouting.Define1 as Define_1,sfc_morouting.Define2 as Define_2,sfc_morouting.Define3 as Define_3,sfc_morouting.Define4 as Define_4,sfc_morouting.Define5 "
                        +"as Define_5,sfc_morouting.Define6 as Define_6,sfc_morouting.Define7 as Define_7,sfc_morouting.Define8 as Define_8,  sfc_morouting.Define9 as Define_9,"
                        +"sfc_morouting.Define10 as Define_10,sfc_morouting.Define11 as Define_11,sfc_morouting.Define12 as Define_12,sfc_morouting.Define13 as "
                        +"Define_13,sfc_morouting.Define14 as Define_14,sfc_morouting.Define15 as Define_15,sfc_morouting.Define16 as Define_16  from mom_orderdetail inner join sfc_morouting on sfc_morouting.modid = mom_orderdetail.modid inner "
                        +"join mom_order on mom_orderdetail.moid = mom_order.moid inner join bas_part on mom_orderdetail.partid = bas_part.partid  inner join inventory on inventory.cinvcode = bas_part.invcode "
                        +"inner join ComputationUnit on Inventory.cComunitCode = ComputationUnit.cComUnitCode left outer join UFSystem..UA_User u1 on u1.cUser_Id = sfc_morouting.CreateUser  left outer join mom_morder on "
                        +"mom_morder.modid = mom_orderdetail.modid left outer join mom_motype on mom_motype.motypeid = mom_orderdetail.motypeid left outer join UFSystem..UA_User u2 on u2.cUser_Id = sfc_morouting.ModifyUser  left outer "
                        +"join mom_remorder on mom_remorder.modid = mom_orderdetail.modid left outer join sfc_workcenter on sfc_workcenter.wcid = mom_remorder.wcid  left outer join ComputationUnit cc on mom_orderdetail.AuxUnitCode = cc.cComUnitCode left outer join "
                        +"Department on Department.cdepcode = mom_orderdetail.MDeptcode left outer join reason on reason.creasoncode = mom_orderdetail.reasoncode  where ( (@MoClassRept = 3 and coalesce(mom_morder.StartDate,'') = '') or (coalesce(mom_remorder.FUSD,'') = '' and " 
                        + " ( mom_orderdetail.moclass = @MoClassStd or mom_orderdetail.moclass = @MoClassNonStd ) ) )  and (mom_orderdetail.status = 3 or mom_orderdetail.status = @IsClosed ) and mom_order.mocode >= @SMoCode and (@EMoCode = '' or mom_order.mocode <= "
                        +"@EMoCode)   and coalesce(mom_orderdetail.MDeptcode,'') >= @SDeptCode and (@EDeptCode=''  or "
                        +"coalesce(mom_orderdetail.MDeptcode,'') <= @EDeptCode) and coalesce(sfc_workcenter.wccode,'') >= @SWcCode and (@EWcCode = '' or coalesce(sfc_workcenter.wccode,'') <= @EWcCode)  and (mom_orderdetail.sotype = 0 or (mom_orderdetail.sotype = 1 and "
                        +"coalesce(mom_orderdetail.socode,'') >= @SSoCode and (@ESoCode = '' or coalesce(mom_orderdetail.socode,'') <= @ESoCode)) or (mom_orderdetail.sotype = 3 and coalesce(mom_orderdetail.socode,'') >= @SPSoCode and (@EPSoCode = '' or " 
                        +"coalesce(mom_orderdetail.socode,'') <= @EPSoCode)))  and coalesce(mom_morder.StartDate,mom_remorder.FUSD) >= @SStartDate and coalesce(mom_morder.StartDate,mom_remorder.FUSD) <= @EStartDate and coalesce(mom_morder.DueDate,mom_remorder.LUCD) >= " 
                        + " @SDueDate and coalesce(mom_morder.DueDate,mom_remorder.LUCD) <= @EDueDate  and bas_part.invcode >= @SPartCode and (@EPartCode = '' or bas_part.invcode <= @EPartCode) order by mom_order.MoCode, mom_orderdetail.SortSeq");
            cmd.Parameters.Add(new SqlParameter("@MoClass", SqlDbType.TinyInt, 1));
            cmd.Parameters.Add(new SqlParameter("@IsClosed", SqlDbType.TinyInt, 1));
            cmd.Parameters.Add(new SqlParameter("@SMoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@EMoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@SDeptCode", SqlDbType.NVarChar, 12));
            cmd.Parameters.Add(new SqlParameter("@EDeptCode", SqlDbType.NVarChar, 12));
            cmd.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar, 8));
            cmd.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar, 8));
            cmd.Parameters.Add(new SqlParameter("@SSoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@ESoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@SPSoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@EPSoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@SStartDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@EStartDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@SDueDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@EDueDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@SPartCode", SqlDbType.NVarChar, 20));
            cmd.Parameters.Add(new SqlParameter("@EPartCode", SqlDbType.NVarChar, 20));
            cmd.Parameters.Add(new SqlParameter("@MoClassStd", SqlDbType.TinyInt, 1));
            cmd.Parameters.Add(new SqlParameter("@MoClassNonStd", SqlDbType.TinyInt, 1));
            cmd.Parameters.Add(new SqlParameter("@MoClassRept", SqlDbType.TinyInt, 1));
            // Tells the caller, through KeyUser and KeyDepartment, which SQL columns hold the
            // creating user and the department of each returned row.
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "sfc_morouting.CreateUser";
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }
            return cmd;
        }

        /// <summary>
        /// Returns one row per routing detail line, with its dates, OpSeq, description and
        /// operation code. It uses the same filter and parameter names as the order routing list,
        /// so one set of filter values fills both. No ORDER BY is given, so the row order is up to
        /// the server.
        /// </summary>
        protected SqlCommand _newGetMoRoutingDetails()
        {
            SqlCommand cmd = null;
            cmd = new SqlCommand("select sfc_moroutingdetail.moroutingid, sfc_moroutingdetail.moroutingdid, sfc_moroutingdetail.startdate,sfc_moroutingdetail.duedate, sfc_moroutingdetail.opseq, mom_order.MoCode as MoCode,mom_orderdetail.SortSeq,"
                        +"mom_orderdetail.OpScheduleType,MoClass = (case when coalesce(mom_morder.StartDate,'') = '' then '3' when mom_orderdetail.MoClass = 1 then '1' else '2' end) "
                        +",sfc_moroutingdetail.description, sfc_operation.opcode "
                        +" from mom_orderdetail inner join sfc_morouting on sfc_morouting.modid = mom_orderdetail.modid inner join sfc_moroutingdetail on sfc_moroutingdetail.moroutingid = sfc_morouting.moroutingid "
                        +" inner join mom_order on mom_orderdetail.moid = mom_order.moid inner join bas_part on mom_orderdetail.partid = bas_part.partid "
                        +" inner join inventory on inventory.cinvcode = bas_part.invcode inner join ComputationUnit on Inventory.cComunitCode = ComputationUnit.cComUnitCode "
                        +" left outer join mom_morder on mom_morder.modid = mom_orderdetail.modid left outer join mom_motype on mom_motype.motypeid = mom_orderdetail.motypeid "
                        +" left outer join mom_remorder on mom_remorder.modid = mom_orderdetail.modid left outer join sfc_workcenter on sfc_workcenter.wcid = mom_remorder.wcid "
                        +" left outer join Department on Department.cdepcode = mom_orderdetail.MDeptcode left outer join reason on reason.creasoncode = mom_orderdetail.reasoncode "
                        +" left outer join sfc_operation on sfc_operation.operationid = sfc_moroutingdetail.operationid "
                        +
                        " where ( (@MoClassRept = 3 and coalesce(mom_morder.StartDate,'') = '') or (coalesce(mom_remorder.FUSD,'') = '' and " 
                        + " ( mom_orderdetail.moclass = @MoClassStd or mom_orderdetail.moclass = @MoClassNonStd ) ) )  and (mom_orderdetail.status = 3 or mom_orderdetail.status = @IsClosed ) and mom_order.mocode >= @SMoCode and (@EMoCode = '' or mom_order.mocode <= "
                        +"@EMoCode)   and coalesce(mom_orderdetail.MDeptcode,'') >= @SDeptCode and (@EDeptCode=''  or "
                        +"coalesce(mom_orderdetail.MDeptcode,'') <= @EDeptCode) and coalesce(sfc_workcenter.wccode,'') >= @SWcCode and (@EWcCode = '' or coalesce(sfc_workcenter.wccode,'') <= @EWcCode)  and (mom_orderdetail.sotype = 0 or (mom_orderdetail.sotype = 1 and "
                        +"coalesce(mom_orderdetail.socode,'') >= @SSoCode and (@ESoCode = '' or coalesce(mom_orderdetail.socode,'') <= @ESoCode)) or (mom_orderdetail.sotype = 3 and coalesce(mom_orderdetail.socode,'') >= @SPSoCode and (@EPSoCode = '' or " 
                        +"coalesce(mom_orderdetail.socode,'') <= @EPSoCode)))  and coalesce(mom_morder.StartDate,mom_remorder.FUSD) >= @SStartDate and coalesce(mom_morder.StartDate,mom_remorder.FUSD) <= @EStartDate and coalesce(mom_morder.DueDate,mom_remorder.LUCD) >= " 
                        + " @SDueDate and coalesce(mom_morder.DueDate,mom_remorder.LUCD) <= @EDueDate  and bas_part.invcode >= @SPartCode and (@EPartCode = '' or bas_part.invcode <= @EPartCode) ");
            cmd.Parameters.Add(new SqlParameter("@MoClass", SqlDbType.TinyInt, 1));
            cmd.Parameters.Add(new SqlParameter("@IsClosed", SqlDbType.TinyInt, 1));
            cmd.Parameters.Add(new SqlParameter("@SMoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@EMoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@SDeptCode", SqlDbType.NVarChar, 12));
            cmd.Parameters.Add(new SqlParameter("@EDeptCode", SqlDbType.NVarChar, 12));
            cmd.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar, 8));
            cmd.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar, 8));
            cmd.Parameters.Add(new SqlParameter("@SSoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@ESoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@SPSoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@EPSoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@SStartDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@EStartDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@SDueDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@EDueDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@SPartCode", SqlDbType.NVarChar, 20));
            cmd.Parameters.Add(new SqlParameter("@EPartCode", SqlDbType.NVarChar, 20));
            cmd.Parameters.Add(new SqlParameter("@MoClassStd", SqlDbType.TinyInt, 1));
            cmd.Parameters.Add(new SqlParameter("@MoClassNonStd", SqlDbType.TinyInt, 1));
            cmd.Parameters.Add(new SqlParameter("@MoClassRept", SqlDbType.TinyInt, 1));
            return cmd;
        }

        /// <summary>
        /// Passes its arguments to Usp_SF_WorkHrNoteDetailsFromOps by position, so the order of the
        /// placeholders in the text decides which procedure parameter each value reaches. The Add
        /// calls below bind the values by name to those placeholders. A new argument therefore
        /// needs both a placeholder in the right slot and a matching Add call.
        /// </summary>
        protected SqlCommand _newGetWorkHrNoteDetailsFromOpTransForms()
        {
            SqlCommand cmd = new SqlCommand("exec Usp_SF_WorkHrNoteDetailsFromOps "
                +" @v_SMoCode,"
                +" @v_EMoCode,"
                +" @v_SSortSeq,"
                +" @v_ESortSeq,"
                +" @v_SPartCode,"
                +" @v_EPartCode,"
                +" @v_SMDeptCode,"
                +" @v_EMDeptCode,"
                +" @v_SoType,"
                +" @v_SSoCode,"
                +" @v_ESoCode,"
                +" @v_SPSoCode,"
                +" @v_EPSoCode,"
                +" @v_SWcCode,"
                +" @v_EWcCode,"
                +" @v_SStartDate,"
                +" @v_EStartDate,"
                +" @v_SDueDate,"
                +" @v_EDueDate,"
                +" @v_SMotypeCode,"
                +" @v_EMotypeCode,"
                +" @v_SReasonCode,"
                +" @v_EReasonCode,"
                +" @v_SDocCode,"
                +" @v_EDocCode,"
                +" @v_SDocDate,"
                +" @v_EDocDate,"
                +" @v_TransformType,"
                +" @v_SOpReasonCode,"
                +" @v_EOpReasonCode,"
                +" @v_DeptControl ");
            cmd.Parameters.Add(new SqlParameter("@v_SMoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@v_EMoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@v_SSortSeq", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@v_ESortSeq", SqlDbType.Int));
            cmd.Parameters.Add(new SqlParameter("@v_SPartCode", SqlDbType.NVarChar, 20));
            cmd.Parameters.Add(new SqlParameter("@v_EPartCode", SqlDbType.NVarChar, 20));
            cmd.Parameters.Add(new SqlParameter("@v_SMDeptCode", SqlDbType.NVarChar, 12));
            cmd.Parameters.Add(new SqlParameter("@v_EMDeptCode", SqlDbType.NVarChar, 12));
            cmd.Parameters.Add(new SqlParameter("@v_SoType", SqlDbType.TinyInt));
            cmd.Parameters.Add(new SqlParameter("@v_SSoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@v_ESoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@v_SPSoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@v_EPSoCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@v_SWcCode", SqlDbType.NVarChar, 8));
            cmd.Parameters.Add(new SqlParameter("@v_EWcCode", SqlDbType.NVarChar, 8));
            cmd.Parameters.Add(new SqlParameter("@v_SStartDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_EStartDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_SDueDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_EDueDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_SMotypeCode", SqlDbType.NChar, 2));
            cmd.Parameters.Add(new SqlParameter("@v_EMotypeCode", SqlDbType.NChar, 2));
            cmd.Parameters.Add(new SqlParameter("@v_SReasonCode", SqlDbType.NVarChar, 10));
            cmd.Parameters.Add(new SqlParameter("@v_EReasonCode", SqlDbType.NVarChar, 10));
            cmd.Parameters.Add(new SqlParameter("@v_SDocCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@v_EDocCode", SqlDbType.NVarChar, 30));
            cmd.Parameters.Add(new SqlParameter("@v_SDocDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_EDocDate", SqlDbType.DateTime));
            cmd.Parameters.Add(new SqlParameter("@v_TransformType", SqlDbType.TinyInt));
            cmd.Parameters.Add(new SqlParameter("@v_SOpReasonCode", SqlDbType.NVarChar, 10));
            cmd.Parameters.Add(new SqlParameter("@v_EOpReasonCode", SqlDbType.NVarChar, 10));
            cmd.Parameters.Add(new SqlParameter("@v_DeptControl", SqlDbType.NVarChar));
            return cmd;
        }

        /// <summary>
        /// Builds an update that sets WorkHrId on every transform whose id is in the list given as
        /// param["OpIds"]. The list is spliced into the SQL text, so it must already be the full
        /// parenthesized list, such as "(3,17,42)". param itself must not be null.
        /// </summary>
        protected SqlCommand _newUpdWorkHrIdToOptransForm(Hashtable param)
        {
            string opIds = Convert.ToString(param["OpIds"]);
            // Checks each character of the list before it is spliced in. Only digits, commas,
            // parentheses, hyphens and whitespace are allowed. For example, "(3,17,42)" passes and
            // "(3;x)" throws an ArgumentException naming param. A missing entry becomes an empty
            // string, which passes the check and leaves nothing after "in".
            foreach (char c in opIds)
            {
                if (!(c >= '0' && c <= '9') && c != ',' && c != '(' && c != ')' && c != '-' && !char.IsWhiteSpace(c))
                {
                    throw new ArgumentException("OpIds may only hold a list of numeric ids.", "param");
                }
            }
            SqlCommand cmd = new SqlCommand("update sfc_optransform set WorkHrId = @WorkHrId where TransformId in " + opIds);
            cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Clears the WorkHrId link on every transform that points to the given work hour note. It
        /// is the reverse of the list-based update above.
        /// </summary>
        protected SqlCommand _newSetWorkHrIdFromWorkHrNote()
        {
            SqlCommand cmd = new SqlCommand("update sfc_optransform set WorkHrId = null where WorkHrId = @WorkHrId ");
            cmd.Parameters.Add(new SqlParameter("@WorkHrId", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Sets BFedFlag to 1 on a single transform. Nothing in this query clears the flag again.
        /// </summary>
        protected SqlCommand _newUpdBFedFlag()
        {
            SqlCommand cmd = new SqlCommand("update sfc_optransform set BFedFlag = 1 " 
                    +" where TransformId = @TransformId ");
            cmd.Parameters.Add(new SqlParameter("@TransformId", SqlDbType.Int));
            return cmd;
        }

        protected SqlCommand _newGetMoTypeByMoDId()
        {
            SqlCommand cmd = new SqlCommand("select Type = case when coalesce(m.modid,-1) = -1 then 2 else 1 end "
                + " from mom_orderdetail s left outer join mom_morder m on m.modid = s.modid where s.modid = @MoDId ");
            cmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
            return cmd;
        }

        /// <summary>
        /// Counts the rows in hy_modetails whose isourceautoid equals the given routing detail id.
        /// A count above 0 means such rows exist.
        /// </summary>
        protected SqlCommand _newCanDeleteByHYOrder()
        {
            SqlCommand cmd = new SqlCommand("select count(*) as cnt from hy_modetails where isourceautoid = @MoRoutingDId ");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Counts matches for an order line that has a nonzero QualifiedInQty, or a byproduct
        /// allocation with a nonzero issued quantity. The join repeats the order row once per
        /// allocation, so the count can exceed 1. Treat any value above 0 as a match.
        /// </summary>
        protected SqlCommand _newExistsSTOrderByMoDId()
        {
            SqlCommand cmd = new SqlCommand("select count(1) from mom_orderdetail d left outer join mom_moallocate m on d.modid = m.modid " 
                + " where d.modid = @MoDId and (coalesce(d.QualifiedInQty,0) <> 0 or (coalesce(m.IssQty,0) <> 0 and m.ByproductFlag = 1) ) ");
            cmd.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Lists the id, document code and order line of each work hour note recorded against one
        /// routing.
        /// </summary>
        protected SqlCommand _newGetWorkHrNoteIdsByMoRoutingId()
        {
            SqlCommand cmd = new SqlCommand("select WorkHrId,DocCode,MoDId from sfc_workhrnote where MoRoutingId = @MoRoutingId");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingId", SqlDbType.Int));
            return cmd;
        }

        /// <summary>
        /// Lists the transforms of one routing, with WorkHrId and CheckId turned to 0 when null,
        /// sorted by TransformType from high to low. The nolock hint reads without shared locks, so
        /// it can return rows from transactions that have not committed.
        /// </summary>
        protected SqlCommand _newGetTransformIdsByMoRoutingId()
        {
            SqlCommand cmd = new SqlCommand("select TransformId,DocCode,MoDId,DeclaredQty,BFedFlag,WorkHrId=IsNull(WorkHrId,0),CheckId=IsNull(CheckId,0) from sfc_optransform with(nolock)"
                    +" where MoRoutingId = @MoRoutingId order by TransformType desc");
            cmd.Parameters.Add(new SqlParameter("@MoRoutingId", SqlDbType.Int));
            return cmd;
        }

        #endregion
    }

    #endregion
}

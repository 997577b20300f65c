/*
 * Builds parameterised SqlCommand objects for shop-floor routing queries; each protected _new
 * method returns a new command with its SQL text and typed parameters set, but with no connection
 * and no parameter values, so the caller fills values and executes it. Most methods are
 * independent lookups. The FC02005 group works as a sequence over tables in tempdb that are keyed
 * by a caller-supplied @Guid: the create command makes or clears the tables, the FC02005 command
 * inserts the filtered order lines, the refresh command runs the load procedure and marks
 * overloaded lines, and the remaining FC02005 commands read the results for that Guid.
 * _newFC02005List splices an id list into its text, and _newGetMoRoutingDetails4Shift also writes
 * column names into the Hashtable it receives.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF
{
    /// <summary>
    /// Holds no fields of its own; every method builds a fresh SqlCommand, so commands from
    /// separate calls share no parameter objects.
    /// </summary>
    public class SQLCSfc : SqlCmdCollection
    {
        public SQLCSfc()
        {
        }

        #region 有委外工序的零件版本标识给引用 2005-04-24
        protected SqlCommand _newGetCmnPRoutingPartIdBySharingId()
        {
            // Returns the PartId of every routing part whose SharingPartId equals the given part,
            // that is, the parts that point at @PartId as their shared version. An empty result
            // means nothing references it.
            SqlCommand command = new SqlCommand("SELECT sfc_proutingpart.PartId " +
                                                " FROM sfc_proutingpart where sfc_proutingpart.SharingPartId = @PartId");
            command.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            return command;
        }

        /// <summary>
        /// Same lookup as the method above, but it joins each referencing part to its routing and
        /// drops rows whose routing has status 4. Referencing parts on such routings are therefore
        /// not reported.
        /// </summary>
        protected SqlCommand _newGetCmnPRoutingPartIdBySharingIdForDisuse()
        {
            SqlCommand command = new SqlCommand(
                @"SELECT sfc_proutingpart.PartId 
                        FROM sfc_proutingpart,sfc_prouting
                       where sfc_proutingpart.SharingPartId = @PartId
                         and sfc_proutingpart.proutingid = sfc_prouting.proutingid
                         and sfc_prouting.status != 4 ");
            command.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
            return command;
        }

        #endregion

        protected SqlCommand _newGetPRoutingIdsByInvCode()
        {
            // The comma joins act as inner joins, so only routings that have at least one routing
            // part whose bas_part row carries the given InvCode are returned. DISTINCT collapses
            // the duplicates that appear when several parts of one routing match.
            SqlCommand command =
                new SqlCommand("select distinct a.ProutingId from sfc_prouting a,sfc_proutingpart b,bas_part i" +
                               " where a.ProutingId = b.proutingId and b.PartId = i.PartId" +
                               " and i.InvCode = @InvCode");
            command.Parameters.Add(new SqlParameter("@InvCode", SqlDbType.NVarChar, 20));
            return command;
        }
        #region 获取优化数量
        protected SqlCommand _newGetTranscntByMoRoutingDId()
        {
            // The result is one count: allocation rows for the detail's order line at the same
            // OpSeq with a non-zero IssQty, plus the sfc_optransform rows recorded against the
            // detail. For example, 2 such allocations and 3 transforms give cnt = 5. Zero means
            // neither kind of record exists.
            SqlCommand command = new SqlCommand(
                @"select count(1) + (select count(1) as cnt from sfc_optransform where MoRoutingDId = @MoRoutingDId) as cnt 
                        from sfc_morouting,sfc_moroutingdetail,mom_moallocate
                       where sfc_morouting.MoRoutingId = sfc_moroutingdetail.MoRoutingId
                         and sfc_moroutingdetail.MoRoutingDId = @MoRoutingDId
                         and sfc_morouting.MoDId = mom_moallocate.MoDId
                         and sfc_moroutingdetail.OpSeq = mom_moallocate.OpSeq
                         and mom_moallocate.IssQty <> 0");
            command.Parameters.Add(new SqlParameter("@MoRoutingDId", SqlDbType.Int, 10));
            return command;
        }
        #endregion

        //2005-05-30 从存储过程中拿出,主要用于区分是否无属性
        protected SqlCommand _newGetSFBFAllocate()
        {
            // The SQL text only calls the stored procedure, passing the transform id through
            // unchanged, so the shape of the result set is whatever the procedure returns.
            SqlCommand command = new SqlCommand(
                @"exec Usp_SF_GetSFBFAllocate @v_transformid");
            command.Parameters.Add(new SqlParameter("@v_transformid", SqlDbType.Int, 10));
            return command;
        }

        protected SqlCommand _newGetSFBFAllocate_Head()
        {
            // Header fields for one transform: document code and date, order code, lot code and
            // item code. The comma joins are inner joins, so a transform whose order detail, order
            // or part row is missing yields no row at all.
            SqlCommand command = new SqlCommand(
                @"select s.DocCode AS cCode,s.DocDate as dDate,h.MoCode as cmocode,d.MoLotCode as cmolotcode ,a.InvCode as cinvcode from sfc_optransform s,mom_order h,mom_orderdetail d,bas_part a where s.TransformId = @v_transformid and d.MoId = h.MoId and s.MoDId = d.MoDId and d.PartId = a.PartId");
            command.Parameters.Add(new SqlParameter("@v_transformid", SqlDbType.Int, 10));
            return command;
        }

        #region 2005-07-15 add
        #region FC02005 物料匹配资源
        protected SqlCommand _newFC02005()
        {
            SqlCommand command = null;
            // Fills crp_tmpmo for one @Guid with the order lines to analyse, each starting with
            // OverLoadFlag 0. The create command must run first, because this INSERT expects the
            // table to exist. Lines must have Status below 4 and SfcFlag 1. For code ranges, an
            // empty end code removes the upper bound, and an empty start code passes any non-null
            // value; department uses coalesce so lines without one still pass an empty start. Both
            // date ranges use BETWEEN, which is inclusive, and need both ends supplied.
            string cmdText =
@" insert into tempdb..crp_tmpmo (Guid, MoDId, Qty, OverLoadFlag)
   select @Guid, d.MoDId, d.Qty, 0 from mom_order h, mom_morder m, mom_orderdetail d 
    left outer join so_sodetails s on d.SoType = 1 and d.SoDId = s.isosid
    left outer join ex_orderdetail e on d.SoType = 3 and d.SoDId = e.AutoId
    left outer join ex_order e1 on e.Id = e1.Id
   where h.MoId = d.MoId and d.MoDId = m.MoDId 
     and d.Status < 4 and d.SfcFlag = 1 
     and ( h.MoCode >= @SMoCode and (@EMoCode = '' or h.MoCode <= @EMoCode))
     and ( coalesce(d.MDeptCode,'') >= @SDeptCode and (@EDeptCode = '' or coalesce(d.MDeptCode,'') <= @EDeptCode))
     and 
         (
          @SoType = 0 and d.SoType = 0
          or (@SoType in (0,1) and d.SoType = 1 and s.cSoCode >= @SSoCode and (@ESoCode = '' or s.cSoCode <= @ESoCode ))
          or @SoType in (0,3) and d.SoType = 3 and e1.cCode >= @SPSoCode and (@EPSoCode = '' or e1.cCode <= @EPSoCode )
         )
     and ( m.StartDate between @SStartDate and @EStartDate )
     and ( m.DueDate between @SDueDate and @EDueDate )
     and ( d.InvCode >= @SPartCode and (@EPartCode = '' or d.InvCode <= @EPartCode)) 
";
            // @SoType picks the sales-order branches. With 0, lines of SoType 0, 1 and 3 can all
            // qualify, the latter two within their own code ranges. With 1, only SoType 1 lines in
            // the SSoCode..ESoCode range qualify. With 3, only SoType 3 lines whose ex_order code
            // lies in SPSoCode..EPSoCode qualify. AND binds tighter than OR, so the unbracketed
            // third branch still groups correctly.
            command = new SqlCommand(cmdText);
            command.Parameters.Add(new SqlParameter("@SMoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@EMoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@SDeptCode", SqlDbType.NVarChar, 12));
            command.Parameters.Add(new SqlParameter("@EDeptCode", SqlDbType.NVarChar, 12));
            command.Parameters.Add(new SqlParameter("@SSoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@ESoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@SPSoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@EPSoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@SStartDate", SqlDbType.DateTime));
            command.Parameters.Add(new SqlParameter("@EStartDate", SqlDbType.DateTime));
            command.Parameters.Add(new SqlParameter("@SDueDate", SqlDbType.DateTime));
            command.Parameters.Add(new SqlParameter("@EDueDate", SqlDbType.DateTime));
            command.Parameters.Add(new SqlParameter("@SPartCode", SqlDbType.NVarChar, 20));
            command.Parameters.Add(new SqlParameter("@EPartCode", SqlDbType.NVarChar, 20));

            // The Guid tags every row written for one run. The tempdb tables have fixed names
            // without a # prefix, so all sessions share them, and each read filters on Guid to
            // keep runs apart.
            command.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));
            command.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt, 1));

            return command;
        }
        protected SqlCommand _newCreateTableForFC02005()
        {
            SqlCommand command = null;
            // For each of the four work tables, an existing table only has this Guid's rows
            // deleted, leaving other runs intact. A missing table is created empty by SELECT INTO
            // with WHERE 1 = 2, which copies column types but no rows. Aliases such as WcId =
            // MoDId borrow an existing integer column to get the type, and convert(varchar(40),'')
            // gives Guid its type. Each new table also gets an index that leads with Guid,
            // matching the Guid filters in the later reads.
            string cmdText =
@" if (exists (select 1 from tempdb..sysobjects where name = 'crp_tmpmo'))
   begin
       delete tempdb..crp_tmpmo where Guid = @Guid
   end
   else
   begin
       select Guid = convert(varchar(40),''), MoDId, Qty, OverLoadFlag=1
         into tempdb..crp_tmpmo
         from mom_orderdetail
        where 1 = 2

       create index idx_tmpmo on tempdb..crp_tmpmo(Guid, MoDId)
   end;

 if (exists (select 1 from tempdb..sysobjects where name = 'crp_tmpmorouting'))
   begin
       delete tempdb..crp_tmpmorouting where Guid = @Guid
   end
   else
   begin
select Guid = convert(varchar(40),''), MoDId, MoRoutingDId = MoDId, WcId = MoDId, ResId = MoDId,
StartDate = RelsDate, DueDate = RelsDate, Qty,WorkHour = convert(decimal(22,4), 0), 
GapDays = MoDId, TmpStartDate = RelsDate, OverLoadFlag = 0
  into tempdb..crp_tmpmorouting
  from mom_orderdetail
 where 1 = 2
 create index idx_tmpmorouting1 on tempdb..crp_tmpmorouting(Guid, MoRoutingDId)
 create index idx_tmpmorouting2 on tempdb..crp_tmpmorouting(Guid, WcId, ResId)
end;

 if (exists (select 1 from tempdb..sysobjects where name = 'crp_tmpload'))
   begin
       delete tempdb..crp_tmpload where Guid = @Guid
   end
   else
   begin
      select Guid = convert(varchar(40),''), WcId,ResId,StartDate,EndDate,WorkHour1 = WorkHour,WorkHour2 = WorkHour,OverRate = WorkHour
        into tempdb..crp_tmpload
        from crp_resload
       where 1 = 2

      create index idx_tmpload on tempdb..crp_tmpload(Guid, WcId, ResId)
   end ;

 if (exists (select 1 from tempdb..sysobjects where name = 'crp_tmpmoroutingload'))
   begin
       delete tempdb..crp_tmpmoroutingload where Guid = @Guid
   end
   else
   begin
      select Guid = convert(varchar(40),''), MoDId = ResLoadId, MoRoutingDId = ResLoadId, WcId = ResLoadId, ResId = ResLoadId, WorkDate, WorkHour
        into tempdb..crp_tmpmoroutingload
        from crp_resloaddetail
       where 1 = 2

      create index idx_tmproutingload on tempdb..crp_tmpmoroutingload(Guid, MoDId, WcId, ResId)
   end 
";
            // Only @Guid is needed, because the script either creates the tables or deletes the
            // rows for that Guid.
            command = new SqlCommand(cmdText);
            command.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));

            return command;
        }
        protected SqlCommand _newRefreshTableForFC02005()
        {
            SqlCommand command = null;
            string cmdText =
@" exec Usp_CP_MoRoutingLoadCal @TbCode,@DueDate,@Guid ;
update tempdb..crp_tmpmo set OverLoadFlag = 1
from tempdb..crp_tmpmo t,tempdb..crp_tmpmorouting t1
where t.Guid = @Guid and t.Guid = t1.Guid and t.MoDId = t1.MoDId and t1.OverLoadFlag = 1
";
            command = new SqlCommand(cmdText);
            command.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));
            command.Parameters.Add(new SqlParameter("@DueDate", SqlDbType.DateTime));
            // @TbCode, @DueDate and @Guid are passed to the procedure in that order; only @Guid is
            // also used by the UPDATE.
            command.Parameters.Add(new SqlParameter("@TbCode", SqlDbType.NVarChar, 4));

            return command;
        }
        protected SqlCommand _newGetTableForFC02005()
        {
            // Reads back the analysed order lines for one Guid by joining crp_tmpmo to the order,
            // routing, part and inventory data. OverLoadFlag becomes '*' or an empty string.
            // MoClass 1 maps to '1' and any other value to '2'. UnQualifiedInQty is MrpQty minus
            // QualifiedInQty; for example 100 - 40 = 60. The inner joins drop lines without an
            // sfc_morouting, bas_part, inventory or unit row.
            SqlCommand command =
                new SqlCommand(
@" select OverLoadFlag = (case when t.OverLoadFlag = 1 then '*' else '' end),mom_order.MoCode as MoCode,mom_orderdetail.SortSeq,mom_orderdetail.MoDId,mom_orderdetail.MoId,MoClass = (case when mom_orderdetail.MoClass = 1 then '1' else '2' end),inventory.cInvCode AS InvCode,inventory.cInvAddCode AS InvAddCode,inventory.cInvName AS InvName,
 inventory.cInvStd AS InvStd,bas_part.cBasEngineerFigNo AS BasEngineerFigNo,Inventory.cComUnitCode AS InvUnitCode,ComputationUnit.cComUnitName AS InvUnitName,mom_orderdetail.Free1 AS InvFree_1,mom_orderdetail.Free2 AS InvFree_2,mom_orderdetail.Free3 AS InvFree_3,mom_orderdetail.Free4 AS InvFree_4,mom_orderdetail.Free5 AS InvFree_5, 
 mom_orderdetail.Free6 AS InvFree_6,mom_orderdetail.Free7 AS InvFree_7,mom_orderdetail.Free8 AS InvFree_8,mom_orderdetail.Free9 AS InvFree_9,mom_orderdetail.Free10 AS InvFree_10,inventory.cInvDefine1 AS InvDefine_1,inventory.cInvDefine2 AS InvDefine_2,inventory.cInvDefine3 AS InvDefine_3,inventory.cInvDefine4 AS InvDefine_4,
 inventory.cInvDefine5 AS InvDefine_5,inventory.cInvDefine6 AS InvDefine_6,inventory.cInvDefine7 AS InvDefine_7,inventory.cInvDefine8 AS InvDefine_8,inventory.cInvDefine9 AS InvDefine_9,inventory.cInvDefine10 AS InvDefine_10,inventory.cInvDefine11 AS InvDefine_11,inventory.cInvDefine12 AS InvDefine_12, 
 inventory.cInvDefine13 AS InvDefine_13,inventory.cInvDefine14 AS InvDefine_14,inventory.cInvDefine15 AS InvDefine_15,inventory.cInvDefine16 AS InvDefine_16,
 mom_motype.motypecode AS MoTypeCode,mom_motype.description AS MoTypeDesc, mom_morder.StartDate AS StartDate,mom_morder.DueDate AS DueDate,mom_orderdetail.qty AS QTY,mom_orderdetail.mrpqty AS MrpQty,mom_orderdetail.auxunitcode AS AuxUnitCode,cc.cComUnitName AS AuxUnitName,mom_orderdetail.auxqty AS AuxQty,mom_orderdetail.changerate AS ChangeRate,mom_orderdetail.declaredqty AS DeclaredQty,mom_orderdetail.Qualifiedinqty As QualifiedInQty,UnQualifiedInQty = mom_orderdetail.mrpqty - mom_orderdetail.Qualifiedinqty, 
 mom_orderdetail.molotcode AS MoLotCode,mom_orderdetail.MDeptcode AS DeptCode,Department.cDepName AS DeptName,mom_orderdetail.socode AS SoCode,mom_orderdetail.soseq AS SoSeq,SoType = (case when mom_orderdetail.sotype = 1 then '1' when mom_orderdetail.sotype = 3 then '3' else '0' end), mom_orderdetail.reasoncode AS ReasonCode,reason.creasonname AS ReasonName,mom_orderdetail.remark AS Remark,mom_orderdetail.SourceMoCode as SourceMoCode,mom_orderdetail.SourceMoSeq as SourceMoSeq,mom_orderdetail.SourceQCCode as SourceScrapCode,sfc_morouting.CreateUser,sfc_morouting.CreateDate,sfc_morouting.CreateTime,sfc_morouting.ModifyUser,sfc_morouting.ModifyDate,sfc_morouting.ModifyTime 
 from mom_orderdetail inner join mom_order on mom_orderdetail.moid = mom_order.moid
 inner join sfc_morouting on mom_orderdetail.modid = sfc_morouting.modid
 inner join bas_part on mom_orderdetail.partid = bas_part.partid
 inner join inventory on inventory.cinvcode = bas_part.invcode
 inner join ComputationUnit on Inventory.cComunitCode = ComputationUnit.cComUnitCode 
 left outer join mom_morder on mom_morder.modid = mom_orderdetail.modid
 left outer join mom_motype on mom_motype.motypeid = mom_orderdetail.motypeid
 left outer join Department on Department.cdepcode = mom_orderdetail.MDeptcode
 left outer join reason on reason.creasoncode = mom_orderdetail.reasoncode 
 left outer join  ComputationUnit cc on mom_orderdetail.AuxUnitCode = cc.cComUnitCode
 inner join tempdb..crp_tmpmo t on t.modid = mom_orderdetail.modid
 where t.Guid = @Guid and ( @OverLoad = 0 or t.OverLoadFlag = @OverLoad )
");
            command.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));
            // @OverLoad = 0 returns every line of the Guid; any other value returns only lines
            // whose flag equals it, so 1 yields the overloaded ones.
            command.Parameters.Add(new SqlParameter("@OverLoad", SqlDbType.TinyInt, 1));

            return command;
        }
        protected SqlCommand _newFC02005Tree()
        {
            // Lists the distinct work center and resource pairs that one order line's routing rows
            // use in this Guid's run, with codes and descriptions, ordered by work center code and
            // then resource code. Both joins are inner, so pairs whose work center or resource row
            // is missing are left out.
            SqlCommand command =
                new SqlCommand(
@" 
select distinct t.wcid,w.wccode,WcDesc = w.Description, t.resid,r.rescode,ResDesc = r.Description
 from tempdb..crp_tmpmorouting t 
  inner join sfc_workcenter w on w.wcid = t.wcid
  inner join sfc_resource r on r.resid = t.resid
 where t.Guid = @Guid and t.MoDid = @MoDId
 order by w.wccode,r.rescode
");
            command.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));
            command.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));

            return command;
        }
        protected SqlCommand _newGetMoWorkHour()
        {
            SqlCommand command =
                new SqlCommand(
@" 
select MoWorkHour = sum(workhour) from tempdb..crp_tmpmorouting where Guid = @Guid and wcid = @WcId and resid = @ResId and MoDid = @MoDId
");
            command.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));
            command.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
            command.Parameters.Add(new SqlParameter("@WcId", SqlDbType.Int, 10));
            command.Parameters.Add(new SqlParameter("@ResId", SqlDbType.Int, 10));
            return command;
        }
        protected SqlCommand _newFC02005Detail()
        {
            // One row per load period of the given work center and resource that contains at least
            // one work date of this order line. A period is matched when the work date lies
            // between StartDate and EndDate inclusive. MayWorkHour is the capacity raised by the
            // over rate: WorkHour1 8 with OverRate 125 gives 8*125/100 = 10. Rate1 is WorkHour2 as
            // a percentage of that figure: WorkHour2 6 gives 6*100*100/8/125 = 60. Rate2 applies
            // the same formula to the order line's summed hours in the period.
            SqlCommand command =
                new SqlCommand(
@" 
select t.WcId,t.ResId,t.StartDate,t.EndDate,t.WorkHour1,MayWorkHour = t.WorkHour1*t.OverRate/100,t.WorkHour2,
Rate1 = t.WorkHour2*100*100/t.WorkHour1/t.OverRate,MoWorkHour = sum(t1.workhour),
Rate2 = sum(t1.workhour)*100*100/t.WorkHour1/t.OverRate
 from tempdb..crp_tmpload t,tempdb..crp_tmpmoroutingload t1
 where t.guid = t1.guid and t.wcid = t1.wcid and t.resid = t1.resid 
 and t1.workdate between t.StartDate and t.EndDate
 and t.Guid = @Guid and t.wcid = @WcId and t.resid = @ResId 
 and t1.MoDid = @MoDId
 group by t.WcId,t.ResId,t.StartDate,t.EndDate,t.WorkHour1,t.WorkHour2,t.OverRate
 order by t.StartDate,t.EndDate
");
            command.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));
            command.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
            command.Parameters.Add(new SqlParameter("@WcId", SqlDbType.Int, 10));
            command.Parameters.Add(new SqlParameter("@ResId", SqlDbType.Int, 10));
            return command;
        }
        protected SqlCommand _newGetMoroutingDIds()
        {
            // Returns the routing rows of the run on one work center and resource whose own date
            // span overlaps the given period: a row starts on or before @EndDate and ends on or
            // after @StartDate. With a period of the 10th to the 20th, a row from the 18th to the
            // 25th matches, while a row from the 21st onward does not.
            SqlCommand command =
                new SqlCommand(
@" 
select MoroutingDId from tempdb..crp_tmpmorouting t
 where t.Guid = @Guid and t.wcid = @WcId and t.resid = @ResId 
 and t.StartDate <= @EndDate and t.dueDate >= @StartDate
");
            command.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));
            command.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
            command.Parameters.Add(new SqlParameter("@WcId", SqlDbType.Int, 10));
            command.Parameters.Add(new SqlParameter("@ResId", SqlDbType.Int, 10));
            command.Parameters.Add(new SqlParameter("@StartDate", SqlDbType.DateTime));
            command.Parameters.Add(new SqlParameter("@EndDate", SqlDbType.DateTime));
            return command;
        }
        protected SqlCommand _newFC02005List(Hashtable param)
        {
            // Lists operation rows for the given routing detail ids on resource @ResId. AuxQty
            // divides the order quantity by the operation's ChangeRate, and a null rate counts as
            // 1. WorkHour scales the resource hours by the unfinished share and the efficiency
            // rate. For example, workhour 2, MrpQty 100, QualifiedQty 40, qty 100, a null
            // ChangeRate and EffRate 80 give 2*60/100*1*100/80 = 1.5. The @@Ids token is plain
            // text that gets replaced below; it is not a SQL parameter.
            string sqlText =
@" select selcol='',mom_order.MoCode as MoCode,mom_orderdetail.SortSeq,mom_orderdetail.MoDId,mom_orderdetail.MoId,MoClass = (case when mom_orderdetail.MoClass = 1 then '1' else '2' end),inventory.cInvCode AS InvCode,inventory.cInvAddCode AS InvAddCode,
inventory.cInvName AS InvName, 
 inventory.cInvStd AS InvStd,bas_part.cBasEngineerFigNo AS BasEngineerFigNo,Inventory.cComUnitCode AS InvUnitCode,ComputationUnit.cComUnitName AS InvUnitName,mom_orderdetail.Free1 AS InvFree_1,mom_orderdetail.Free2 AS InvFree_2,mom_orderdetail.Free3 AS InvFree_3,mom_orderdetail.Free4 AS InvFree_4,mom_orderdetail.Free5 AS InvFree_5,
 mom_orderdetail.Free6 AS InvFree_6,mom_orderdetail.Free7 AS InvFree_7,mom_orderdetail.Free8 AS InvFree_8,mom_orderdetail.Free9 AS InvFree_9,mom_orderdetail.Free10 AS InvFree_10,inventory.cInvDefine1 AS InvDefine_1,inventory.cInvDefine2 AS InvDefine_2,inventory.cInvDefine3 AS InvDefine_3,inventory.cInvDefine4 AS InvDefine_4,
 inventory.cInvDefine5 AS InvDefine_5,inventory.cInvDefine6 AS InvDefine_6,inventory.cInvDefine7 AS InvDefine_7,inventory.cInvDefine8 AS InvDefine_8,inventory.cInvDefine9 AS InvDefine_9,inventory.cInvDefine10 AS InvDefine_10,inventory.cInvDefine11 AS InvDefine_11,inventory.cInvDefine12 AS InvDefine_12,
 inventory.cInvDefine13 AS InvDefine_13,inventory.cInvDefine14 AS InvDefine_14,inventory.cInvDefine15 AS InvDefine_15,inventory.cInvDefine16 AS InvDefine_16, 
 mom_morder.StartDate AS StartDate,mom_morder.DueDate AS DueDate,
 mom_orderdetail.qty AS QTY,sfc_moroutingdetail.OpSeq as OpSeq,sfc_moroutingdetail.Description as OpDesc,sfc_moroutingdetail.StartDate as OpStartDate,sfc_moroutingdetail.DueDate as OpDueDate,sfc_moroutingdetail.AuxUnitCode as AuxUnitCode,
 cc.cComUnitName as AuxUnitName,
sfc_moroutingdetail.ChangeRate as ChangeRate,AuxQty = mom_orderdetail.qty/coalesce(sfc_moroutingdetail.ChangeRate,1),sfc_moroutingdetail.QualifiedQty as QualifiedQty,AuxQualifiedQty = sfc_moroutingdetail.QualifiedQty/coalesce(sfc_moroutingdetail.ChangeRate,1),
WorkHour = sfc_moroutingres.workhour*(mom_orderdetail.Mrpqty - sfc_moroutingdetail.QualifiedQty)/mom_orderdetail.qty*coalesce(sfc_moroutingdetail.ChangeRate,1)*100/sfc_moroutingres.EffRate,sfc_moroutingdetail.MoRoutingId as MoRoutingId, 
 sfc_morouting.CreateUser,sfc_morouting.CreateDate,sfc_morouting.CreateTime,sfc_morouting.ModifyUser,sfc_morouting.ModifyDate,sfc_morouting.ModifyTime
from sfc_moroutingdetail 
 inner join sfc_morouting on sfc_morouting.moroutingid = sfc_moroutingdetail.moroutingid
 inner join mom_orderdetail on mom_orderdetail.modid = sfc_morouting.modid
 inner join mom_order on mom_orderdetail.moid = mom_order.moid
 inner join bas_part on mom_orderdetail.partid = bas_part.partid 
 inner join inventory on inventory.cinvcode = bas_part.invcode
 inner join ComputationUnit on Inventory.cComunitCode = ComputationUnit.cComUnitCode
 left outer join ComputationUnit cc on sfc_moroutingdetail.AuxUnitCode = cc.cComUnitCode 
 left outer join mom_morder on mom_morder.modid = mom_orderdetail.modid
 inner join sfc_moroutingres on sfc_moroutingres.moroutingdid =  sfc_moroutingdetail.moroutingdid 
where sfc_moroutingres.resid = @ResId and sfc_moroutingdetail.MoRoutingDId in ( @@Ids )
 ";

            // Builds the literal id list for the IN clause. For Ids {5, 12}, the loop yields "5 ,
            // 12 , " and the Substring call trims it to "5 , 12". The "Ids" entry must hold an
            // int[]; a missing entry makes the foreach throw. An empty array leaves IdStr empty,
            // so Substring(0, -3) throws ArgumentOutOfRangeException, which means at least one id
            // is needed.
            string IdStr = string.Empty;
            int[] Ids = (int[])param["Ids"];
            foreach (int id in Ids)
            {
                IdStr = IdStr + id.ToString() + " , ";
            }
            IdStr = IdStr.Substring(0, IdStr.Length - 3);
            // The ids become part of the SQL text, so each different list produces different
            // command text. Only @ResId stays a real parameter.
            sqlText = sqlText.Replace("@@Ids", IdStr);

            SqlCommand command = new SqlCommand(sqlText);
            command.Parameters.Add(new SqlParameter("@ResId", SqlDbType.Int, 10));
            return command;
        }
        protected SqlCommand _newGetMoRoutingDetails4Shift(Hashtable controlParams)
        {
            SqlCommand command = null;
            // Lists routing operations for dispatch to shifts. DISTINCT folds together the
            // identical rows that appear when one operation has several sfc_moroutingshift rows,
            // because the shift table adds only DPgFlag. MoClass becomes '3' when the line has no
            // mom_morder start date, otherwise '1' for class 1 and '2' for any other class.
            // StartDate and DueDate fall back to mom_remorder's FUSD and LUCD when mom_morder has
            // none. AuxMoQty and AuxQualifiedQty divide by the operation ChangeRate with no null
            // fallback.
            command = new SqlCommand(
@"select distinct mom_order.MoCode as MoCode,mom_orderdetail.MoDId,mom_orderdetail.MoId,mom_orderdetail.SortSeq,MoClass = (case when coalesce(mom_morder.StartDate,'') = '' then '3' when mom_orderdetail.MoClass = 1 then '1' else '2' end), 
 inventory.cInvCode AS InvCode,inventory.cInvAddCode AS InvAddCode,inventory.cInvName AS InvName,inventory.cInvStd AS InvStd,bas_part.cBasEngineerFigNo AS BasEngineerFigNo,bas_part.PartId AS PartId,
 mom_orderdetail.Free1 AS InvFree_1,mom_orderdetail.Free2 AS InvFree_2,mom_orderdetail.Free3 AS InvFree_3,mom_orderdetail.Free4 AS InvFree_4,mom_orderdetail.Free5 AS InvFree_5,  
 mom_orderdetail.Free6 AS InvFree_6,mom_orderdetail.Free7 AS InvFree_7,mom_orderdetail.Free8 AS InvFree_8,mom_orderdetail.Free9 AS InvFree_9,mom_orderdetail.Free10 AS InvFree_10,
 inventory.cInvDefine1 AS InvDefine_1,inventory.cInvDefine2 AS InvDefine_2,inventory.cInvDefine3 AS InvDefine_3,inventory.cInvDefine4 AS InvDefine_4, 
 inventory.cInvDefine5 AS InvDefine_5,inventory.cInvDefine6 AS InvDefine_6,inventory.cInvDefine7 AS InvDefine_7,inventory.cInvDefine8 AS InvDefine_8, 
 inventory.cInvDefine9 AS InvDefine_9,inventory.cInvDefine10 AS InvDefine_10,inventory.cInvDefine11 AS InvDefine_11,inventory.cInvDefine12 AS InvDefine_12,  
 inventory.cInvDefine13 AS InvDefine_13,inventory.cInvDefine14 AS InvDefine_14,inventory.cInvDefine15 AS InvDefine_15,inventory.cInvDefine16 AS InvDefine_16, 
 Inventory.cComUnitCode AS InvUnitCode,ComputationUnit.cComUnitName AS InvUnitName,mom_orderdetail.qty AS QTY,mom_orderdetail.mrpqty AS MrpQty,mom_remorder.dailyqty AS DailyQty,mom_remorder.days AS Days, 
mom_orderdetail.auxunitcode AS AuxUnitCode,cc.cComUnitName AS AuxUnitName,mom_orderdetail.auxqty AS AuxQty,mom_orderdetail.changerate AS ChangeRate,mom_remorder.auxdailyqty AS AuxDailyQty, 
 coalesce(mom_morder.StartDate,mom_remorder.FUSD) AS StartDate,coalesce(mom_morder.DueDate,mom_remorder.LUCD) AS DueDate, 
 mom_orderdetail.socode AS SoCode,mom_orderdetail.soseq AS SoSeq,SoType = (case when mom_orderdetail.sotype = 1 then '1' when mom_orderdetail.sotype = 3 then '3' else '0' end),
  mom_motype.motypecode AS MoTypeCode,mom_motype.description AS MoTypeDesc,mom_orderdetail.molotcode AS MoLotCode,mom_orderdetail.MDeptcode AS DeptCode,Department.cDepName AS DeptName,sfc_workcenter.wccode AS LineCode,sfc_workcenter.description AS LineDesc,  
 mom_orderdetail.Status,mom_orderdetail.reasoncode AS ReasonCode,reason.creasonname AS ReasonName,coalesce(mom_orderdetail.SourceMoCode,'') as SourceMoCode,mom_orderdetail.SourceMoSeq as SourceMoSeq,coalesce(mom_orderdetail.SourceQCCode ,'') as SourceScrapCode, 
 sfc_morouting.MoRoutingId,u1.cUser_Name as CreateUser ,sfc_morouting.CreateDate as CreateDate,u2.cUser_Name as ModifyUser,sfc_morouting.ModifyDate as ModifyDate,
sfc_morouting.Define1 as Define_1,sfc_morouting.Define2 as Define_2,sfc_morouting.Define3 as Define_3,sfc_morouting.Define4 as Define_4,sfc_morouting.Define5 as Define_5,sfc_morouting.Define6 as Define_6,sfc_morouting.Define7 as Define_7,sfc_morouting.Define8 as Define_8,  
sfc_morouting.Define9 as Define_9,sfc_morouting.Define10 as Define_10,sfc_morouting.Define11 as Define_11,sfc_morouting.Define12 as Define_12,sfc_morouting.Define13 as Define_13,sfc_morouting.Define14 as Define_14,sfc_morouting.Define15 as Define_15,sfc_morouting.Define16 as Define_16,
 sfc_moroutingdetail.MoRoutingDId,sfc_moroutingdetail.OpSeq,sfc_operation.OpCode,sfc_moroutingdetail.Description as OpDesc,sfc_moroutingdetail.ReportFlag,sfc_moroutingdetail.BFFlag,sfc_moroutingdetail.FeeFlag,sfc_moroutingdetail.PlanSubFlag,sfc_moroutingdetail.DeliveryDays,
 sfc_moroutingdetail.SubFlag,wc.WcCode as WcCode,wc.Description as WcDesc,sfc_moroutingdetail.SVendorCode , Vendor.cVenName AS VenName,Vendor.cVenAbbName AS VenAbbName, 
 sfc_moroutingdetail.startdate as OpStartDate,sfc_moroutingdetail.duedate as OpDueDate,sfc_moroutingdetail.QualifiedQty AS QualifiedInQty,
 sfc_morouting.CreateTime,sfc_morouting.ModifyTime,
 sfc_moroutingdetail.AuxUnitCode as OpUnitCode,pu.cComUnitName as OpUnitName,sfc_moroutingdetail.ChangeRate AS OpChangeRate,(mom_orderdetail.Qty / sfc_moroutingdetail.ChangeRate) AS AuxMoQty,(sfc_moroutingdetail.QualifiedQty / sfc_moroutingdetail.ChangeRate) AS AuxQualifiedQty,sfc_moroutingdetail.Remark AS Remark, 
 sfc_moroutingdetail.Define22 AS DDefine_22,sfc_moroutingdetail.Define23 AS DDefine_23,sfc_moroutingdetail.Define24 AS DDefine_24,sfc_moroutingdetail.Define25 AS DDefine_25,sfc_moroutingdetail.Define26 AS DDefine_26,sfc_moroutingdetail.Define27 AS DDefine_27,sfc_moroutingdetail.Define28 AS DDefine_28,sfc_moroutingdetail.Define29 AS DDefine_29, 
 sfc_moroutingdetail.Define30 AS DDefine_30,sfc_moroutingdetail.Define31 AS DDefine_31,sfc_moroutingdetail.Define32 AS DDefine_32,sfc_moroutingdetail.Define33 AS DDefine_33,sfc_moroutingdetail.Define34 AS DDefine_34,sfc_moroutingdetail.Define35 AS DDefine_35,sfc_moroutingdetail.Define36 AS DDefine_36,sfc_moroutingdetail.Define37 AS DDefine_37 ,
case IsNull(rs.Moroutingshiftid,0) when 0 then '' else '*' end as DPgFlag
 from sfc_moroutingdetail
 inner join sfc_morouting on sfc_moroutingdetail.moroutingid = sfc_morouting.moroutingid
 left outer join sfc_operation on sfc_moroutingdetail.Operationid = sfc_operation.Operationid 
 inner join sfc_workcenter as wc on sfc_moroutingdetail.WcId =wc.WcId
 left outer join Vendor on Vendor.cVenCode = sfc_moroutingdetail.SVendorCode
 left outer join ComputationUnit as pu on sfc_moroutingdetail.AuxUnitCode = pu.cComunitCode  
 inner join mom_orderdetail on sfc_morouting.modid = mom_orderdetail.modid
 inner join mom_order on mom_orderdetail.moid = mom_order.moid
 inner join bas_part on mom_orderdetail.partid = bas_part.partid  
 inner join inventory on inventory.cinvcode = bas_part.invcode
 inner join ComputationUnit on Inventory.cComunitCode = ComputationUnit.cComUnitCode 
 left outer join UFSystem..UA_User u1 on u1.cUser_Id = sfc_morouting.CreateUser  
 left outer join mom_morder on mom_morder.modid = mom_orderdetail.modid 
 left outer join mom_motype on mom_motype.motypeid = mom_orderdetail.motypeid
 left outer join UFSystem..UA_User u2 on u2.cUser_Id = sfc_morouting.ModifyUser  
 left outer join sfc_moroutingshift rs on rs.moroutingdid = sfc_moroutingdetail.moroutingdid 
 left outer join mom_remorder on mom_remorder.modid = mom_orderdetail.modid 
 left outer join sfc_workcenter on sfc_workcenter.wcid = mom_remorder.wcid  
 left outer join  ComputationUnit cc on mom_orderdetail.AuxUnitCode = cc.cComUnitCode
 left outer join Department on Department.cdepcode = mom_orderdetail.MDeptcode
 left outer join reason on reason.creasoncode = mom_orderdetail.reasoncode 
 left outer join SO_SOMain as sm on mom_orderdetail.SoType = 1 and mom_orderdetail.SoCode = sm.cSOCode
 left outer join ex_order as em on mom_orderdetail.SoType = 3 and mom_orderdetail.SoCode = em.cCode
 LEFT OUTER JOIN Customer as cm ON cm.cCusCode= coalesce(sm.cCusCode,em.cCusCode) 
where mom_order.mocode >= @SMoCode and (@EMoCode = '' or mom_order.mocode <= @EMoCode)
 and (
(@MoClassRept = 3 and coalesce(mom_morder.StartDate,'') = '')
 or
(coalesce(mom_remorder.FUSD,'') = ''
 and ( 
mom_orderdetail.moclass = @MoClassStd or mom_orderdetail.moclass = @MoClassNonStd
)
)
 )
  and mom_orderdetail.SortSeq >= @SMoSeq and (@EMoSeq = 0 or mom_orderdetail.SortSeq <= @EMoSeq)
 and bas_part.invcode >= @SPartCode and (@EPartCode = '' or bas_part.invcode <= @EPartCode)
 and (mom_orderdetail.status = 3 or mom_orderdetail.status = @IsClosed ) 
 and (coalesce( mom_orderdetail.motypeid,'') = '' or ( mom_motype.MotypeCode >= @SMotypeCode and (@EMotypeCode='' or mom_motype.MotypeCode <= @EMotypeCode)))
 and coalesce(mom_orderdetail.reasoncode,'') >= @SReasonCode and (@EReasonCode = '' or coalesce(mom_orderdetail.reasoncode,'') <= @EReasonCode)
  and coalesce(mom_orderdetail.MDeptcode,'') >= @SDeptCode and (@EDeptCode='' or coalesce(mom_orderdetail.MDeptcode,'') <= @EDeptCode)
 and wc.wccode >= @SWcCode and (@EWcCode = '' or wc.wccode <= @EWcCode)
 and coalesce(cm.cCusCode,'') >= @SCustCode and (@ECustCode='' or coalesce(cm.cCusCode,'') <= @ECustCode)  
 and ((mom_orderdetail.sotype = 0 and @SoType = 0   )
or (@SoType < 2 and mom_orderdetail.sotype < 2 and coalesce(mom_orderdetail.socode,'') >= @SSoCode and (@ESoCode = '' or coalesce(mom_orderdetail.socode,'') <= @ESoCode))
or ( @SoType != 1 and mom_orderdetail.sotype != 1 and coalesce(mom_orderdetail.socode,'') >= @SPSoCode and (@EPSoCode = '' or coalesce(mom_orderdetail.socode,'') <= @EPSoCode)))
 and sfc_moroutingdetail.startdate >= @SStartDate and sfc_moroutingdetail.startdate <= @EStartDate
 and sfc_moroutingdetail.duedate >= @SDueDate and sfc_moroutingdetail.duedate <= @EDueDate
 and (IsNull(rs.Moroutingshiftid,0) > 0 and @Dispatched = 1
or IsNull(rs.Moroutingshiftid,0) = 0 and @Dispatching = 1) 
order by mom_order.MoCode, mom_orderdetail.SortSeq,sfc_moroutingdetail.OpSeq");
            // The class filter admits a line in two ways. With @MoClassRept set to 3, lines that
            // have no mom_morder start date pass. Lines that have no mom_remorder FUSD pass when
            // their moclass equals @MoClassStd or @MoClassNonStd. Status 3 always passes, and
            // @IsClosed admits one more status value.
            command.Parameters.Add(new SqlParameter("@MoClass", SqlDbType.TinyInt, 1));
            command.Parameters.Add(new SqlParameter("@IsClosed", SqlDbType.TinyInt, 1));
            command.Parameters.Add(new SqlParameter("@SMoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@EMoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@SDeptCode", SqlDbType.NVarChar, 12));
            command.Parameters.Add(new SqlParameter("@EDeptCode", SqlDbType.NVarChar, 12));
            command.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar, 8));
            command.Parameters.Add(new SqlParameter("@SSoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@ESoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@SPSoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@EPSoCode", SqlDbType.NVarChar, 30));
            command.Parameters.Add(new SqlParameter("@SStartDate", SqlDbType.DateTime));
            command.Parameters.Add(new SqlParameter("@EStartDate", SqlDbType.DateTime));
            command.Parameters.Add(new SqlParameter("@SDueDate", SqlDbType.DateTime));
            command.Parameters.Add(new SqlParameter("@EDueDate", SqlDbType.DateTime));
            command.Parameters.Add(new SqlParameter("@SPartCode", SqlDbType.NVarChar, 20));
            command.Parameters.Add(new SqlParameter("@EPartCode", SqlDbType.NVarChar, 20));
            command.Parameters.Add(new SqlParameter("@MoClassStd", SqlDbType.TinyInt, 1));
            command.Parameters.Add(new SqlParameter("@MoClassNonStd", SqlDbType.TinyInt, 1));
            command.Parameters.Add(new SqlParameter("@MoClassRept", SqlDbType.TinyInt, 1));
            command.Parameters.Add(new SqlParameter("@SMoSeq", SqlDbType.Int));
            command.Parameters.Add(new SqlParameter("@EMoSeq", SqlDbType.Int));
            // The @SoType branches overlap. With 0, sotype 0 lines pass outright, while lines of
            // sotype below 2 and lines of any sotype other than 1 pass when their socode falls in
            // the matching range. With 1, only sotype 0 or 1 lines in the SSoCode..ESoCode range
            // pass. Other values admit only lines of a sotype other than 1 in the
            // SPSoCode..EPSoCode range.
            command.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt));
            command.Parameters.Add(new SqlParameter("@SMotypeCode", SqlDbType.NChar, 2));
            command.Parameters.Add(new SqlParameter("@EMotypeCode", SqlDbType.NChar, 2));
            command.Parameters.Add(new SqlParameter("@SReasonCode", SqlDbType.NVarChar, 10));
            command.Parameters.Add(new SqlParameter("@EReasonCode", SqlDbType.NVarChar, 10));
            command.Parameters.Add(new SqlParameter("@SCustCode", SqlDbType.NVarChar, 20));
            command.Parameters.Add(new SqlParameter("@ECustCode", SqlDbType.NVarChar, 20));
            // @Dispatched = 1 admits operations that have an sfc_moroutingshift row, shown with
            // DPgFlag '*'. @Dispatching = 1 admits those without one. Setting both returns every
            // operation, and setting neither returns none.
            command.Parameters.Add(new SqlParameter("@Dispatched", SqlDbType.TinyInt, 1));
            command.Parameters.Add(new SqlParameter("@Dispatching", SqlDbType.TinyInt, 1));

            // When a Hashtable is passed, the method records which columns hold the creating user
            // and the department so that the code reading controlParams can filter on them. A null
            // Hashtable skips this step, and the command is built the same way.
            if (controlParams != null)
            {
                controlParams["KeyUser"] = "sfc_morouting.CreateUser";
                controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
            }

            return command;
        }
        #endregion
        #endregion

        //2005-05-25 add 判断生产订单子件的工序路线是否直接被引用
        protected SqlCommand _newGetSTInByMoDId()
        {
            // Counts receipt lines of voucher type '10' whose source text names a production order
            // and whose iMPoIds equals the given order line id. A count of 0 means no such receipt
            // line points at the line. COUNT on iMPoIds ignores nulls, but the WHERE clause has
            // already made them equal to @MoDId.
            SqlCommand command = new SqlCommand("select count(rdrecords.iMPoIds) as cnt from rdrecords inner join rdrecord on rdrecord.Id = rdrecords.Id and rdrecord.cVouchType = '10' and rdrecord.cSource='生产订单' where rdrecords.iMPoIds = @MoDId");
            command.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
            return command;
        }

        protected SqlCommand _newGetPartsWithNoRouting(Hashtable controlParams)
        {
            SqlCommand command = null;
            // Lists inventory items that are BOM parents, have one of the four given attribute
            // values, and have a bas_part row with no sfc_proutingpart entry, that is, parts not
            // yet placed on any routing. A null or empty start or end code removes that bound, so
            // leaving both empty covers every code. Rows are ordered by item code.
            command = new SqlCommand(@"select v.invcode As InvCode,v.invaddcode As InvAddCode,v.invname As InvName,v.invstd As InvStd,v.ComUnitCode As ComUnitCode,v.ComUnitName As ComUnitName,v.invattr as InvAttr,p.PartId as PartId,p.cBasEngineerFigNo as BasEngineerFigNo,p.Free1 As InvFree_1,p.Free2 As InvFree_2,p.Free3 As InvFree_3,p.Free4 As InvFree_4,p.Free5 As InvFree_5,p.Free6 As InvFree_6,p.Free7 As InvFree_7,p.Free8 As InvFree_8,p.Free9 As InvFree_9,p.Free10 As InvFree_10,v.InvDefine1 As InvDefine_1,v.InvDefine2 As InvDefine_2,v.InvDefine3 As InvDefine_3,v.InvDefine4 As InvDefine_4,v.InvDefine5 As InvDefine_5,v.InvDefine6 As InvDefine_6,v.InvDefine7 As InvDefine_7,v.InvDefine8 As InvDefine_8,v.InvDefine9 As InvDefine_9,v.InvDefine10 As InvDefine_10,v.InvDefine11 As InvDefine_11,v.InvDefine12 As InvDefine_12,v.InvDefine13 As InvDefine_13,v.InvDefine14 As InvDefine_14,v.InvDefine15 As InvDefine_15,v.InvDefine16 As InvDefine_16 from v_bas_inventory v,bas_part p where v.BomParent = 1 and v.invattr in(@Pur,@Self,@Sub,@Plan) and not exists (select * from sfc_proutingpart where sfc_proutingpart.partid = p.partid) and  p.invcode = v.invcode  and (isnull(@SInvCode,'') = '' or v.invcode >= @SInvCode) and (isnull(@EInvCode,'') = '' or v.invcode <= @EInvCode) " +
" order by v.invcode");
            command.Parameters.Add(new SqlParameter("@Pur", SqlDbType.TinyInt, 1));
            command.Parameters.Add(new SqlParameter("@Self", SqlDbType.TinyInt, 1));
            command.Parameters.Add(new SqlParameter("@Sub", SqlDbType.TinyInt, 1));
            command.Parameters.Add(new SqlParameter("@Plan", SqlDbType.TinyInt, 1));
            command.Parameters.Add(new SqlParameter("@SInvCode", SqlDbType.NVarChar, 20));
            command.Parameters.Add(new SqlParameter("@EInvCode", SqlDbType.NVarChar, 20));
            return command;
        }

        #region 判断是否有工序转入和转出
        protected SqlCommand _newIsSubFlagReferenceByMoRoutingDId()
        {
            // The count is non-zero only when the routing detail exists and either has a SubQty
            // above 0 (a null SubQty counts as 0) or is named by any sfc_optransform row as its
            // source MoRoutingDId or its target InMoRoutingDId. Both uses of @MoRDId bind to the
            // single parameter declared below.
            SqlCommand command = new SqlCommand("select count(MoRoutingDId) from " +
                                                " sfc_moroutingdetail where MoRoutingDId = @MoRDId " +
                                                " And ( IsNull(SubQty,0) > 0 or exists " +
                                                " ( select 1 from sfc_optransform " +
                                                " where MoRoutingDId = @MoRDId Or InMoRoutingDId = @MoRDId ))");

            command.Parameters.Add(new SqlParameter("@MoRDId", SqlDbType.Int, 10));
            return command;
        }
        #endregion
        #region 判断两个工序之间是否存在委外工序
        protected SqlCommand _newIsExistSubFlagBetweenOpSeq()
        {
            // Counts SubFlag = 1 operations lying strictly between two operation sequences of one
            // order line, with both ends excluded. For example, with @OpSeq '0010' and @InOpSeq
            // '0040', flagged operations 0020 or 0030 are counted, but neither end operation is.
            // The value bound to @MoRoutingId is compared with the MoDId column.
            SqlCommand command = new SqlCommand("select count(MoRoutingDId) from sfc_moroutingdetail where MoDId = @MoRoutingId and opseq > @OpSeq and opseq < @InOpSeq and SubFlag = 1 ");
            command.Parameters.Add(new SqlParameter("@MoRoutingId", SqlDbType.Int, 10));
            command.Parameters.Add(new SqlParameter("@OpSeq", SqlDbType.NVarChar, 4));
            command.Parameters.Add(new SqlParameter("@InOpSeq", SqlDbType.NVarChar, 4));
            return command;
        }
        #endregion

    }
}

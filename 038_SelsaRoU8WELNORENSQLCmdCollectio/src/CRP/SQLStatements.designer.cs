namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.CRP {
    
    
    internal class SQLStatements {
        
        // Get/SetResourceList
        public const string SQLCResourceList_GetIdByPartId = "SELECT ResListId from crp_resourcelist where PartId = @PartId";

        public const string SQLCResourceList_FirstResListId = @"SELECT Top 1 crp_resourcelist.ResListId 
 FROM crp_resourcelist ,bas_part p1
 WHERE crp_resourcelist.PartId=p1.PartId 
 Order By P1.InvCode,P1.Free1,P1.Free2,P1.Free3,P1.Free4,P1.Free5,P1.Free6,P1.Free7,P1.Free8,P1.Free9,P1.Free10";

        public const string SQLCResourceList_PrevResListId = @"SELECT TOP 1 crp_resourcelist.ResListId 
 FROM crp_resourcelist ,bas_part p1,bas_part p2
 WHERE p2.PartId=@CurrentId 
 And p1.InvCode<=p2.InvCode
 And crp_resourcelist.PartId=p1.PartId 
 And crp_resourcelist.PartId<>@CurrentId
 Order By P1.InvCode Desc,P1.Free1 Desc,P1.Free2 Desc,P1.Free3 Desc,P1.Free4 Desc,P1.Free5 Desc,P1.Free6 Desc,P1.Free7 Desc,P1.Free8 Desc,P1.Free9 Desc,P1.Free10 Desc";

        public const string SQLCResourceList_NextResListId = @"SELECT TOP 1 crp_resourcelist.ResListId 
 FROM crp_resourcelist ,bas_part p1,bas_part p2
 WHERE p2.PartId=@CurrentId 
 And p1.InvCode>=p2.InvCode
 And crp_resourcelist.PartId=p1.PartId 
 And crp_resourcelist.PartId<>@CurrentId
 Order By P1.InvCode,P1.Free1,P1.Free2,P1.Free3, P1.Free4,P1.Free5,P1.Free6,
P1.Free7,P1.Free8,P1.Free9,P1.Free10";

        public const string SQLCResourceList_LastResListId = @"SELECT Top 1 crp_resourcelist.ResListId 
 FROM crp_resourcelist ,bas_part p1 
 WHERE crp_resourcelist.PartId=p1.PartId 
 Order By P1.InvCode Desc,P1.Free1 Desc,P1.Free2 Desc,P1.Free3 Desc,P1.Free4 Desc,P1.Free5 Desc,P1.Free6 Desc,P1.Free7 Desc,P1.Free8 Desc,P1.Free9 Desc,P1.Free10 Desc";

        public const string SQLCResourceList_DefaultSelectResList = @"SELECT ResListId AS ResListId, PartId AS PartId 
, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts 
, VTid AS VTid
FROM crp_resourcelist ResList WHERE (ResListId = @ResListId)";

        public const string SQLCResourceList_DefaultDeleteResList = @"DELETE FROM crp_resourcelist WHERE (ResListId = @ResListId) AND (Ufts = @Ufts)";

        public const string SQLCResourceList_DefaultInsertResList = @"INSERT INTO crp_resourcelist(ResListId, PartId 
, CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount 
, VTid) 
 values (@ResListId, @PartId
, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount 
, @VTid)";

        public const string SQLCResourceList_DefaultUpdateResList = @"UPDATE crp_resourcelist SET PartId = @PartId
, CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount 
, VTid = @VTid
 WHERE ResListId = @ResListId AND (Ufts = @Ufts)";

        public const string SQLCResourceList_DefaultSelectResListDetail = @"SELECT r.ResListDId AS ResListDId, r.ResListId AS ResListId, r.WcId AS WcId, r.ResId AS ResId
, r.BaseType AS BaseType, r.BaseQtyN AS BaseQtyN, r.BaseQtyD AS BaseQtyD, r.OffSet AS OffSet, r.SourcePartId As SourcePartId
,r.Qty AS UseQty,r.OpSeq AS OpSeq,r.WorkHr AS WorkHr,r.EffRate AS EffRate, r.SourceType AS SourceType
, r.Ufts AS Ufts 
FROM crp_resourcelistdetail r,sfc_WorkCenter w,sfc_resource s WHERE  (ResListId = @ResListId) and r.WcId=w.WcId and r.ResId=s.ResId Order By w.WcCode,s.ResCode";



        public const string SQLCResourceList_DefaultDeleteResListDetail = @"DELETE FROM crp_resourcelistdetail WHERE (ResListDId = @ResListDId) AND (Ufts = @Ufts)";

        public const string SQLCResourceList_DefaultInsertResListDetail = @"INSERT INTO crp_resourcelistdetail(ResListDId, ResListId, WcId, ResId
, BaseType, BaseQtyN, BaseQtyD, OffSet,SourcePartId,Qty,OpSeq,WorkHr,EffRate,SourceType) values (@ResListDId, @ResListId, @WcId, @ResId
, @BaseType, @BaseQtyN, @BaseQtyD, @OffSet,@SourcePartId
,@UseQty,@OpSeq,@WorkHr,@EffRate,@SourceType)";

        public const string SQLCResourceList_DefaultUpdateResListDetail = @"UPDATE crp_resourcelistdetail SET ResListId = @ResListId, WcId = @WcId, ResId = @ResId
, BaseType = @BaseType, BaseQtyN = @BaseQtyN, BaseQtyD = @BaseQtyD, OffSet=@OffSet,SourcePartId=@SourcePartId,Qty=@UseQty,OpSeq=@OpSeq,WorkHr=@WorkHr,EffRate=@EffRate,SourceType=@SourceType WHERE ResListDId = @ResListDId AND (Ufts = @Ufts)";

        public const string SQLCResourceList_GetResQty = "Select WcResId,EffRate,Qty,UseRate,EffRate,OverRate From sfc_ResQty Where ResId=@ResId And WcId=@WcId";
        #region ReportQuery
        public const string SQLCCrp_CP02002 = "Exec Usp_CP_CP02002 @SWcCode,@EWcCode,@SResCode,@EResCode,@ResType,@OrderSel,@ResStatus";

        public const string SQLCCrp_CP03002 = "Exec Usp_CP_CP03002 @SWcCode,@EWcCode,@SResCode,@EResCode,@ResType,@OrderSel,@ResStatus";

        public const string SQLCCrp_CP03003 = "Exec Usp_CP_CP03003 @SWcCode,@EWcCode,@SResCode,@EResCode,@ResType,@OrderSel,@ResStatus";

        public const string SQLCCrp_CP04002 = "Exec Usp_CP_CP04002 @SWcCode,@EWcCode,@SResCode,@EResCode,@TbCode,@SDate,@EDate";

        public const string SQLCCrp_CP04002Detail = "Exec Usp_CP_CP04002Detail @WcCode,@ResCode,@TbCode,@SDate,@EDate";

        public const string SQLCCrp_CP04002_OpSeq = @"select 
h.MoRoutingId,d.MoRoutingDId,d.OpSeq,OpDescription=d.description,d.StartDate,d.DueDate,UndoQty = m.Qty - d.QualifiedQty
,WorkHour=case 
when coalesce(w.wcid,0) = 0 or coalesce(s.resid,0) = 0 or coalesce(p.docdid,0)=0 then 0
else coalesce(p.WorkHour,0)
end
,ResCode='',ResName=''
 from sfc_morouting h
 inner join sfc_moroutingdetail d on 
 h.MoRoutingId = d.MoRoutingId
  inner join mom_orderdetail m on m.MoDId = @MoDId
   inner  join crp_resload p  on p.DocType = 5 and p.DocDId = @MoDId and p.OpSeq = d.OpSeq
  inner join sfc_resource s on s.ResId = p.ResId and s.ResCode = @ResCode
  inner join sfc_workcenter w  on w.WcId = p.WcId and w.WcCode = @WcCode
 where h.MoDId = @MoDId
 union all
select 
h.MoRoutingId,d.MoRoutingDId,d.OpSeq,OpDescription=d.description,d.StartDate,d.DueDate,UndoQty = m.Qty - d.QualifiedQty
,0,ResCode='',ResName=''
 from sfc_morouting h
 inner join sfc_moroutingdetail d on 
 h.MoRoutingId = d.MoRoutingId
   inner join mom_orderdetail m on m.MoDId = @MoDId
   where h.MoDId = @MoDId
	and not exists(select 1 from crp_resload p ,sfc_resource s ,sfc_workcenter w where p.DocType = 5 and p.DocDId = @MoDId and p.OpSeq = d.OpSeq
	and s.ResId = p.ResId and s.ResCode = @ResCode and w.WcId = p.WcId and w.WcCode = @WcCode)
 order by d.OpSeq,d.description ";

        public const string SQLCCrp_CP04002Data = "Exec Usp_CP_CP04002Data @WcCode,@ResCode,@TbCode,@SDate,@EDate";

        public const string SQLCCrp_CP04003 = "Exec Usp_CP_CP04003 @SDate,@EDate,@Sel,@TbCode,@SWcCode,@EWcCode,@SResCode,@EResCode,@ResType,@OrderSel,@ResStatus";

        public const string SQLCCrp_CP04004 = "Exec Usp_CP_CP04004 @SDate,@EDate,@Sel,@TbCode,@SWcCode,@EWcCode,@SResCode,@EResCode,@ResType,@OrderSel,@MoStatus,@ResStatus";


        #endregion

        #region CRPProcess
        public const string SQLCCrpProcess_CP01002 = "Exec Usp_CP_CP01002";

        public const string SQLCCrpProcess_CP02001 = "Exec Usp_CP_RrpProcess ";

        public const string SQLCCrpProcess_CP03001 = "Exec Usp_CP_RccpProcess ";

        public const string SQLCCrpProcess_CP04001 = "Exec Usp_CP_CrpProcess";

        public const string SQLCCrpProcess_CP04002InsTemp = "insert into crp_specifytemp(Guid,DocType,DocId) select @Spid,@DocType,@DocId ";

        public const string SQLCCrpProcess_SpecifyCrpProcess = "Exec Usp_CP_SpecifyCrpProcess";
        #endregion

        #region CrpParameter
        public const string SQLCCrpParamter_DefaultSelectParameter = "SELECT PType AS PType, OverLoadPer AS OverLoadPer, LowLoadPer AS LowLoadPer, EndDate AS EndDate" +
",ForecastVsId AS ForecastVsId, TbId AS TbId, PastDueDays AS PastDueDays, ResType AS ResType, Ufts AS Ufts " +
",PlanCodeId AS PlanCodeId,DemandSource AS DemandSource " +
"FROM crp_parameter Parameter WHERE (PType = @PType)";

        public const string SQLCCrpParamter_DefaultDeleteParameter = "DELETE FROM crp_parameter WHERE (PType = @PType) AND (Ufts = @Ufts)";

        public const string SQLCCrpParamter_DefaultInsertParameter = "INSERT INTO crp_parameter(PType, OverLoadPer, LowLoadPer, EndDate" +
",ForecastVsId, TbId, PastDueDays, ResType" +
",PlanCodeId,DemandSource) values (@PType, @OverLoadPer, @LowLoadPer, @EndDate" +
",@ForecastVsId, @TbId, @PastDueDays, @ResType" +
",@PlanCodeId,@DemandSource)";

        public const string SQLCCrpParamter_DefaultUpdateParameter = "UPDATE crp_parameter SET OverLoadPer = @OverLoadPer, LowLoadPer = @LowLoadPer, EndDate = @EndDate" +
",ForecastVsId = @ForecastVsId, TbId = @TbId, PastDueDays = @PastDueDays, ResType = @ResType " +
",PlanCodeId=@PlanCodeId ,DemandSource=@DemandSource " +
"WHERE PType = @PType and Ufts = @Ufts";
        #endregion

        #region CrpProject

        public const string SQLCCrpProject_DefaultSelectProject = "SELECT PType AS PType, EndDate AS EndDate, ForecastVsId AS ForecastVsId, TbId AS TbId" +
",MpsProjectId AS MpsProjectId" +
",MrpProjectId AS MrpProjectId" +
",DemandSource AS DemandSource" +
",ResType AS ResType" +
",CreateDate AS ModifyDate" +
",CreateUser AS ModifyUser" +
", '' AS CreateUser" +
", GETDATE( ) AS CreateDate" +
",1 AS UpdCount" +
" FROM crp_PlanProject PlanProject WHERE (PType = @PType)";

        public const string SQLCCrpProject_DefaultDeleteProject = "DELETE FROM crp_PlanProject WHERE (PType = @PType) ";

        public const string SQLCCrpProject_DefaultInsertProject = "INSERT INTO crp_PlanProject(PType, EndDate" +
",ForecastVsId, TbId" +
", MpsProjectId" +
", MrpProjectId" +
",DemandSource" +
",ResType" +
",CreateDate" +
",CreateUser) " +
" values (@PType, @EndDate" +
", @ForecastVsId, @TbId" +
", @MpsProjectId" +
", @MrpProjectId" +
", @DemandSource" +
", @ResType" +
", @ModifyDate" +
", @ModifyUser)";

        public const string SQLCCrpProject_DefaultUpdateProject = "UPDATE crp_PlanProject SET EndDate = @EndDate, ForecastVsId = @ForecastVsId, TbId = @TbId" +
",MpsProjectId = @MpsProjectId" +
",MrpProjectId = @MrpProjectId" +
",DemandSource = @DemandSource" +
",ResType = @ResType" +
",CreateDate = @ModifyDate" +
",CreateUser = @ModifyUser" +
" WHERE PType = @PType";

        public const string SQLCCrpProject_GetProjectIdByPlanCodeId = "SELECT p.ProjectId FROM Mps_PlanProject p,Mps_PlanCode c Where p.PlanCodeId=c.PlanCodeId AND c.PlanCodeId=@PlanCodeId";

        public const string SQLCCrpProject_GetPlanCodeIdByProjectId = "SELECT Top 1 PlanCodeId FROM Mps_PlanProject WHERE ProjectId=@ProjectId";
        #endregion
    }
}

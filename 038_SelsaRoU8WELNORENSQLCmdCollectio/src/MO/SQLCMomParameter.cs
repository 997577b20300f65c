/*
 * Builds fresh, unexecuted ADO.NET SqlCommand objects for reading and writing the mom_parameter
 * and hy_parameter tables, selected accinformation rows and the sys_besortseqdef table. Each
 * protected factory creates a new command with its SQL text and declared parameters, and callers
 * set values and execute it. The mom_parameter insert and update both call
 * __AppendMOParameterParas for the 29 non-key columns, so their column lists and that helper must
 * change together. The mom_parameter update and delete match on Id plus Ufts, while the
 * hy_parameter ones match on Id alone. The class declares no fields of its own.
 */
using System;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MO
{
    public class SQLCMomParameter : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
    {
        protected System.Data.SqlClient.SqlCommand _newDefaultSelectParameter()
        {
            System.Data.SqlClient.SqlCommand __cmd = new System.Data.SqlClient.SqlCommand(@"SELECT Id AS Id, MoDefaultStatus AS MoDefaultStatus, OpScheduleFlag AS OpScheduleFlag, OpScheduleType AS OpScheduleType, UpdMoDateFlag AS UpdMoDateFlag, OverDrawFlag AS OverDrawFlag, OverInFlag AS OverInFlag,OpSeqIncrement As OpSeqIncrement,VersionIncrement AS VersionIncrement,DefaultVersionDate AS DefaultVersionDate ,LevelNo AS LevelNo,ChgBenchmark AS ChgBenchmark, Ufts AS Ufts,MoSysClosedFlag AS MoSysClosedFlag, BomDefaultStatus, PRoutingDefaultStatus, MoUseBomStatus, MoUseProutingStatus, ATPId, ResponsesSoFlag, MoLogStatus, MoWarnStatus,StartLeadDays,DueLeadDays,OverDueDays,OverPercent,OverQty,OpReportFlag,ReferenceChkFlag,BoLogStatus,DeclaredSource FROM mom_parameter Parameter WHERE (Id = @Id)");
            CommonCMDParameters.Add_QueryParam(__cmd, @"@Id", System.Data.SqlDbType.TinyInt, 1);
            return __cmd;
        }

        protected System.Data.SqlClient.SqlCommand _newLoadData()
        {
            // Has no WHERE clause and no parameters, so it returns every mom_parameter row rather
            // than one chosen by Id.
            return new System.Data.SqlClient.SqlCommand(@"SELECT Id AS Id, MoDefaultStatus AS MoDefaultStatus, OpScheduleFlag AS OpScheduleFlag, OpScheduleType AS OpScheduleType, UpdMoDateFlag AS UpdMoDateFlag, OverDrawFlag AS OverDrawFlag, OverInFlag AS OverInFlag,OpSeqIncrement As OpSeqIncrement,VersionIncrement AS VersionIncrement,DefaultVersionDate AS DefaultVersionDate ,LevelNo AS LevelNo,ChgBenchmark AS ChgBenchmark, Ufts AS Ufts,MoSysClosedFlag AS MoSysClosedFlag, BomDefaultStatus AS BomDefaultStatus, PRoutingDefaultStatus AS PRoutingDefaultStatus, MoUseBomStatus AS MoUseBomStatus, MoUseProutingStatus AS MoUseProutingStatus, ATPId AS ATPId, ResponsesSoFlag, MoLogStatus, MoWarnStatus,StartLeadDays,DueLeadDays,OverDueDays,OverPercent,OverQty,OpReportFlag,ReferenceChkFlag,BoLogStatus,DeclaredSource  FROM mom_parameter Parameter");
        }

        /// <summary>
        /// Inserts 30 columns: Id here plus the 29 added by the helper. Ufts is not in the insert
        /// list, so the insert leaves its value to the database.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newDefaultInsertParameter()
        {
            System.Data.SqlClient.SqlCommand __cmd = new System.Data.SqlClient.SqlCommand(@"INSERT INTO mom_parameter(Id, MoDefaultStatus, OpScheduleFlag, OpScheduleType, UpdMoDateFlag, OverDrawFlag, OverInFlag,OpSeqIncrement,VersionIncrement,DefaultVersionDate,LevelNo,ChgBenchmark,MoSysClosedFlag,BomDefaultStatus, PRoutingDefaultStatus, MoUseBomStatus, MoUseProutingStatus, ATPId, ResponsesSoFlag, MoLogStatus, MoWarnStatus,StartLeadDays,DueLeadDays,OverDueDays,OverPercent,OverQty,OpReportFlag,ReferenceChkFlag,BoLogStatus,DeclaredSource) values (@Id, @MoDefaultStatus, @OpScheduleFlag, @OpScheduleType, @UpdMoDateFlag, @OverDrawFlag, @OverInFlag,@OpSeqIncrement,@VersionIncrement,@DefaultVersionDate,@LevelNo,@ChgBenchmark,@MoSysClosedFlag,@BomDefaultStatus,@PRoutingDefaultStatus,@MoUseBomStatus,@MoUseProutingStatus,@ATPId,@ResponsesSoFlag,@MoLogStatus,@MoWarnStatus,@StartLeadDays,@DueLeadDays,@OverDueDays,@OverPercent,@OverQty,@OpReportFlag,@ReferenceChkFlag,@BoLogStatus,@DeclaredSource)");
            CommonCMDParameters.Add_PersistParam(__cmd, @"Id", System.Data.SqlDbType.TinyInt, 1);
            __AppendMOParameterParas(__cmd);
            return __cmd;
        }

        /// <summary>
        /// Declares the 29 non-key parameters shared by insert and update. Each name must match a
        /// placeholder in both SQL texts, and a column added to the table needs an entry here as
        /// well as in both statements. Names sharing a type and size are grouped into one call,
        /// e.g. the two Decimal columns OverPercent and OverQty use size 13.
        /// </summary>
        private void __AppendMOParameterParas(System.Data.SqlClient.SqlCommand cmd)
        {
            CommonCMDParameters.Add_PersistParam(cmd, new String[] { @"MoDefaultStatus", @"OpScheduleType" }, System.Data.SqlDbType.TinyInt, 1);
            CommonCMDParameters.Add_PersistParam(cmd, new String[] { @"OpScheduleFlag", @"UpdMoDateFlag", @"OverDrawFlag", @"OverInFlag" }, System.Data.SqlDbType.Bit, 1);
            CommonCMDParameters.Add_PersistParam(cmd, new String[] { @"OpSeqIncrement", @"VersionIncrement", @"LevelNo" }, System.Data.SqlDbType.Int, 1);
            CommonCMDParameters.Add_PersistParam(cmd, @"MoSysClosedFlag", System.Data.SqlDbType.Bit, 1);
            CommonCMDParameters.Add_PersistParam(cmd, @"ChgBenchmark", System.Data.SqlDbType.TinyInt, 1);
            CommonCMDParameters.Add_PersistParam(cmd, @"DefaultVersionDate", System.Data.SqlDbType.DateTime, 8);
            CommonCMDParameters.Add_PersistParam(cmd, new String[] { @"BomDefaultStatus", @"PRoutingDefaultStatus" }, System.Data.SqlDbType.TinyInt, 1);
            CommonCMDParameters.Add_PersistParam(cmd, new String[] { @"MoUseBomStatus", @"MoUseProutingStatus" }, System.Data.SqlDbType.Int, 1);
            CommonCMDParameters.Add_PersistParam(cmd, @"ATPId", System.Data.SqlDbType.Int, 1);
            CommonCMDParameters.Add_PersistParam(cmd, @"ResponsesSoFlag", System.Data.SqlDbType.Bit, 1);
            CommonCMDParameters.Add_PersistParam(cmd, new String[] { @"MoLogStatus", @"MoWarnStatus", @"StartLeadDays", @"DueLeadDays", @"OverDueDays" }, System.Data.SqlDbType.Int, 1);
            CommonCMDParameters.Add_PersistParam(cmd, new String[] { @"OverPercent", @"OverQty" }, System.Data.SqlDbType.Decimal, 13);
            CommonCMDParameters.Add_PersistParam(cmd, new String[] { @"OpReportFlag", @"ReferenceChkFlag" }, System.Data.SqlDbType.Bit, 1);
            CommonCMDParameters.Add_PersistParam(cmd, @"BoLogStatus", System.Data.SqlDbType.Int, 1);
            CommonCMDParameters.Add_PersistParam(cmd, @"DeclaredSource", System.Data.SqlDbType.TinyInt, 1);
        }

        /// <summary>
        /// The WHERE clause needs both Id and Ufts to match, so a row whose stored Ufts no longer
        /// equals the supplied value is left unchanged and the command affects zero rows. Ufts
        /// itself is not in the SET list.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newDefaultUpdateParameter()
        {
            System.Data.SqlClient.SqlCommand __cmd = new System.Data.SqlClient.SqlCommand(@"UPDATE mom_parameter SET MoDefaultStatus = @MoDefaultStatus, OpScheduleFlag = @OpScheduleFlag, OpScheduleType = @OpScheduleType, UpdMoDateFlag = @UpdMoDateFlag, OverDrawFlag = @OverDrawFlag, OverInFlag = @OverInFlag ,OpSeqIncrement = @OpSeqIncrement,VersionIncrement = @VersionIncrement,DefaultVersionDate = @DefaultVersionDate ,LevelNo = @LevelNo,ChgBenchmark = @ChgBenchmark,MoSysClosedFlag=@MoSysClosedFlag,BomDefaultStatus=@BomDefaultStatus,PRoutingDefaultStatus=@PRoutingDefaultStatus,MoUseBomStatus=@MoUseBomStatus,MoUseProutingStatus=@MoUseProutingStatus,ATPId=@ATPId,ResponsesSoFlag=@ResponsesSoFlag,MoLogStatus=@MoLogStatus,MoWarnStatus=@MoWarnStatus,StartLeadDays=@StartLeadDays,DueLeadDays=@DueLeadDays,OverDueDays=@OverDueDays,OverPercent=@OverPercent,OverQty=@OverQty,OpReportFlag=@OpReportFlag,ReferenceChkFlag = @ReferenceChkFlag,BoLogStatus = @BoLogStatus,DeclaredSource =@DeclaredSource WHERE Id = @Id and Ufts = @Ufts");
            // Id and Ufts are declared before the helper's columns, using the _Original variants,
            // because they feed only the WHERE clause.
            CommonCMDParameters.Add_PersistParam_Original(__cmd, @"Id", System.Data.SqlDbType.TinyInt, 1);
            CommonCMDParameters.Add_Ufts_Original(__cmd);
            __AppendMOParameterParas(__cmd);
            return __cmd;
        }

        /// <summary>
        /// Deletes a row only when both Id and Ufts match. If either differs, zero rows are
        /// affected.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newDefaultDeleteParameter()
        {
            System.Data.SqlClient.SqlCommand __cmd = new System.Data.SqlClient.SqlCommand(@"DELETE FROM mom_parameter WHERE (Id = @Id) AND (Ufts = @Ufts)");
            CommonCMDParameters.Add_PersistParam_Original(__cmd, @"Id", System.Data.SqlDbType.TinyInt, 1);
            CommonCMDParameters.Add_Ufts_Original(__cmd);
            return __cmd;
        }

        protected System.Data.SqlClient.SqlCommand _newGetAccValue()
        {
            // Takes no parameters: both cSysID 'MO' and cName 'iReferLikeMode' are fixed in the
            // text, so it always reads that one setting.
            return new System.Data.SqlClient.SqlCommand(@"select cValue from accinformation where cSysID = 'MO' and cName = 'iReferLikeMode'");
        }

        protected System.Data.SqlClient.SqlCommand _newUpdAccValue()
        {
            System.Data.SqlClient.SqlCommand __cmd = new System.Data.SqlClient.SqlCommand(@"update accinformation set cValue = @Value where cSysID = 'MO' and cName = 'iReferLikeMode'");
            __cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.Int, 10));
            return __cmd;
        } 

        protected System.Data.SqlClient.SqlCommand _newUpdOpSeqIncrement()
        {
            // Has no WHERE clause, so every row of sys_besortseqdef gets StepNumber and
            // StartNumber set to the same @Value, e.g. 10 makes every row start at 10 and step by
            // 10.
            System.Data.SqlClient.SqlCommand __cmd = new System.Data.SqlClient.SqlCommand(@"update sys_besortseqdef set StepNumber = @Value, StartNumber = @Value ");
            __cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.Int, 10));
            return __cmd;
        }

        /// <summary>
        /// Pivots accinformation into one row per cSysID among the seven listed systems, with each
        /// flag taken as the max of its own rows' value and a default for the other rows. For
        /// example, if MO holds bCheckMakerAuth = 'True' and iReferLikeMode = '2' but no
        /// bCheckDepartAuth, the row gives CheckMakerAuth 'True', ReferLikeMode '2' and
        /// CheckDepartAuth 'False'. Because max compares strings, 'True' beats the 'False' default.
        /// A system with no accinformation rows produces no row at all.
        /// </summary>
        protected System.Data.SqlClient.SqlCommand _newGetCheckAuthFlag()
        {
            return new System.Data.SqlClient.SqlCommand(@"select SysID = csysid,CheckMakerAuth = max(case when cname ='bCheckMakerAuth' then cvalue else 'False' end),CheckDepartAuth = max(case when cname ='bCheckDepartAuth' then cvalue else 'False' end),ReferLikeMode = max(case when cname ='iReferLikeMode' then cvalue else '0' end),InvRefMultiSelect = max(case when cname ='bInvRefMultiSelect' then cvalue else 'False' end) from accinformation as CheckAuthFlag where cSysID in ('BO','EC','MO','MP','MQ','CP','FC') group by csysid");
        }

        protected System.Data.SqlClient.SqlCommand _newUpdCheckAuthFlag()
        {
            System.Data.SqlClient.SqlCommand __cmd = new System.Data.SqlClient.SqlCommand(@"update accinformation set cValue = @Value where cSysID = @SysID and cName = @Name");
            __cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Value", System.Data.SqlDbType.NVarChar, 10));
            __cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SysID", System.Data.SqlDbType.NVarChar, 10));
            __cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 20));
            return __cmd;
        }


        protected virtual System.Data.SqlClient.SqlCommand _newDefaultSelecthyparameter()
        {
            System.Data.SqlClient.SqlCommand __cmd = new System.Data.SqlClient.SqlCommand(@"SELECT Id AS Id,TaxFlag AS TaxFlag, LineAllow AS LineAllow, TotAllow AS TotAllow, SalesFlag AS SalesFlag, VendorFlag AS VendorFlag, InventoryFlag AS InventoryFlag, DeptFlag AS DeptFlag, PersonFlag AS PersonFlag,SubOrderFlag AS SubOrderFlag FROM hy_parameter  WHERE (Id = @Id)");
            CommonCMDParameters.Add_QueryParam(__cmd, @"@Id", System.Data.SqlDbType.Int, 4);
            return __cmd;
        }

        protected virtual System.Data.SqlClient.SqlCommand _newSelecthyparameter_All()
        {
            // Has no filter, so it returns every hy_parameter row. The alias d only qualifies the
            // columns.
            return new System.Data.SqlClient.SqlCommand(@"SELECT d.Id AS Id, d.TaxFlag AS TaxFlag, d.LineAllow AS LineAllow, d.TotAllow AS TotAllow, d.SalesFlag AS SalesFlag, d.VendorFlag AS VendorFlag, d.InventoryFlag AS InventoryFlag, d.DeptFlag AS DeptFlag, d.PersonFlag AS PersonFlag,d.SubOrderFlag AS SubOrderFlag FROM  hy_parameter d  ");
        }

        /// <summary>
        /// Declares all ten parameters in place rather than through a shared helper, so this list
        /// and _newDefaultUpdatehyparameter's must be kept in step by hand.
        /// </summary>
        protected virtual System.Data.SqlClient.SqlCommand _newDefaultInserthyparameter()
        {
            System.Data.SqlClient.SqlCommand __cmd = new System.Data.SqlClient.SqlCommand(@"INSERT INTO hy_parameter(Id,TaxFlag, LineAllow,TotAllow,SalesFlag,VendorFlag,InventoryFlag,DeptFlag,PersonFlag,SubOrderFlag) values (@Id, @TaxFlag, @LineAllow,@TotAllow,@SalesFlag,@VendorFlag,@InventoryFlag,@DeptFlag,@PersonFlag,@SubOrderFlag)");
            CommonCMDParameters.Add_PersistParam(__cmd, @"Id", System.Data.SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(__cmd, @"TaxFlag", System.Data.SqlDbType.Bit, 1);
            CommonCMDParameters.Add_PersistParam(__cmd, new String[] { @"LineAllow", @"TotAllow" }, System.Data.SqlDbType.Decimal, 13);
            CommonCMDParameters.Add_PersistParam(__cmd, new String[] { @"SalesFlag", @"VendorFlag", @"InventoryFlag", @"DeptFlag", @"PersonFlag", @"SubOrderFlag" }, System.Data.SqlDbType.Bit, 1);
            return __cmd;
        }

        /// <summary>
        /// Matches on Id alone, with no Ufts condition, so a later update overwrites an earlier one
        /// to the same row. Id uses the plain Add_PersistParam, not the _Original variant used by
        /// the delete.
        /// </summary>
        protected virtual System.Data.SqlClient.SqlCommand _newDefaultUpdatehyparameter()
        {
            System.Data.SqlClient.SqlCommand __cmd = new System.Data.SqlClient.SqlCommand(@"UPDATE hy_parameter SET TaxFlag = @TaxFlag, LineAllow = @LineAllow,TotAllow = @TotAllow,SalesFlag = @SalesFlag,VendorFlag = @VendorFlag,InventoryFlag = @InventoryFlag,DeptFlag= @DeptFlag ,PersonFlag = @PersonFlag,SubOrderFlag = @SubOrderFlag WHERE Id = @Id ");
            CommonCMDParameters.Add_PersistParam(__cmd, @"Id", System.Data.SqlDbType.Int, 4);
            CommonCMDParameters.Add_PersistParam(__cmd, @"TaxFlag", System.Data.SqlDbType.Bit, 1);
            CommonCMDParameters.Add_PersistParam(__cmd, new String[] { @"LineAllow", @"TotAllow" }, System.Data.SqlDbType.Decimal, 13);
            CommonCMDParameters.Add_PersistParam(__cmd, new String[] { @"SalesFlag", @"VendorFlag", @"InventoryFlag", @"DeptFlag", @"PersonFlag", @"SubOrderFlag" }, System.Data.SqlDbType.Bit, 1);
            return __cmd;
        }

        protected virtual System.Data.SqlClient.SqlCommand _newDefaultDeletehyparameter()
        {
            // Removes the hy_parameter row by Id only. Zero rows are affected when no row has that
            // Id.
            System.Data.SqlClient.SqlCommand __cmd = new System.Data.SqlClient.SqlCommand(@"DELETE FROM hy_parameter WHERE (Id = @Id) ");
            CommonCMDParameters.Add_PersistParam_Original(__cmd, @"Id", System.Data.SqlDbType.Int, 4);
            return __cmd;
        }


        /// <summary>
        /// Only calls the base constructor. The command factories run when callers invoke them.
        /// </summary>
        public SQLCMomParameter() : base()
        {
        }
    }
}

/*
 * Builds parameterized SqlCommand objects for standard BOM rows in the bom_bom table. It covers a
 * one-row select, insert, update and delete bound to DataRow columns, and lookups that find a
 * BomId through the bom_parent join by parent and version, effective date, date window or status.
 * Each method only creates and returns a new command with no connection and no values; the caller
 * attaches a connection and fills the parameters. Update and delete match on the original BomId
 * and Ufts, so a row changed since it was read is left alone. The navigation builders also record
 * an owner column name in an optional control hashtable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;


namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BO
{
	/// <summary>
	/// Command factory for standard BOMs that inherits from SqlCmdCollection and declares no
	/// fields, so every call returns an independent command.
	/// </summary>
	public class SQLCStandardBom : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
	{
        public SQLCStandardBom(){}

        protected SqlCommand _newDefaultSelectStandardBom()
        {
            SqlCommand selectCmd = null;
            // Reads the full header of one BOM by key, including Ufts, so that value can be handed
            // back to the update and delete commands as their concurrency check; every column is
            // aliased to its own name, so result columns keep the table names.
            selectCmd = new SqlCommand("SELECT BomId AS BomId, BomType AS BomType,IdentCode AS IdentCode, IdentDesc AS IdentDesc, Version AS Version, VersionDesc AS VersionDesc, VersionEffDate AS VersionEffDate, VersionEndDate AS VersionEndDate, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " +
                                       ", Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10" +
                                       ", Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 ,CloseUser, CloseDate, CloseTime" +
                                       " ,RelsUser , RelsDate , RelsTime, VTid AS VTid, ApplyDId as ApplyDId ,Status AS Status , OrgStatus AS OrgStatus FROM bom_bom StandardBom WHERE (BomId = @BomId)");
            // DataRowVersion.Default takes the row's default version, which is Current outside an
            // edit.
            selectCmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Default, null));
            return selectCmd;
        }//_newDefaultSelectStandardBom


        protected SqlCommand _newDefaultInsertStandardBom()
        {
            SqlCommand insertCmd = null;
            // BomId is supplied by the caller and inserted like any other column, while Ufts and
            // OrgStatus are not listed and get whatever the table assigns. The VALUES list must
            // keep the same order as the column list, and every @name in it needs a parameter
            // added below.
            insertCmd = new SqlCommand("INSERT INTO bom_bom(BomId , BomType,IdentCode,IdentDesc, Version, VersionDesc, VersionEffDate, VersionEndDate " +
                                        ", CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount " +
                                        ", Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 " +
                                        " ,CloseUser, CloseDate, CloseTime" +
                                        ",RelsUser,RelsDate,RelsTime, VTid " +
                                        ", Status ) values (" +
                                        "@BomId, @BomType,  @IdentCode, @IdentDesc, @Version, @VersionDesc, @VersionEffDate, @VersionEndDate" +
                                        ", @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount " +
                                        ", @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 " +
                                        " ,@CloseUser, @CloseDate, @CloseTime" +
                                        ",@RelsUser,@RelsDate,@RelsTime, @VTid " +
                                        ",@Status" +
                                        ") ");
            insertCmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Default, null));
            insertCmd.Parameters.Add(new SqlParameter("@BomType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "BomType", System.Data.DataRowVersion.Current, null));
            // The shared helpers add the parameter groups for the remaining placeholders;
            // SqlClient binds parameters by name, so the order of these calls need not follow the
            // SQL text.
            CommonCMDParameters.Add_Bom_SubstituteInfo(insertCmd);
            CommonCMDParameters.Add_Bom_VersionInfo(insertCmd);
            CommonCMDParameters.Add_ModifyLog(insertCmd);
            CommonCMDParameters.Add_Define_Head(insertCmd);
            CommonCMDParameters.Add_CloseInfo(insertCmd);
            CommonCMDParameters.Add_RelsInfo(insertCmd);
            CommonCMDParameters.Add_VTID(insertCmd);

            insertCmd.Parameters.Add(new SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "Status", System.Data.DataRowVersion.Current, null));
            insertCmd.Parameters.Add(new SqlParameter("@BomId1", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Default, null));
            return insertCmd;
        }//_newDefaultInsertStandardBom

        protected SqlCommand _newDefaultUpdateStandardBom()
        {
            SqlCommand _cmd = null;
            // SET takes Current row values while WHERE uses the Original BomId and Ufts, so if
            // another writer changed the row after it was read, Ufts no longer matches and zero
            // rows are affected, which a DataAdapter caller sees as a concurrency violation. BomId
            // is not in SET, so this command never changes the key.
            _cmd = new SqlCommand("UPDATE bom_bom SET BomType = @BomType, IdentCode = @IdentCode, IdentDesc = @IdentDesc, Version = @Version, VersionDesc = @VersionDesc, VersionEffDate = @VersionEffDate, VersionEndDate = @VersionEndDate" +
                                        ", CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount " +
                                        ", Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 " +
                                        ",CloseUser = @CloseUser, CloseDate = @CloseDate, CloseTime = @CloseTime" +
                                        ",RelsUser = @RelsUser, RelsDate = @RelsDate, RelsTime = @RelsTime, VTid = @VTid " +
                                        ", Status = @Status , OrgStatus = @OrgStatus WHERE (BomId = @BomId) AND (Ufts = @Ufts) ");
            _cmd.Parameters.Add(new SqlParameter("@BomType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "BomType", System.Data.DataRowVersion.Current, null));
            CommonCMDParameters.Add_Bom_SubstituteInfo(_cmd);
            CommonCMDParameters.Add_Bom_VersionInfo(_cmd);
            CommonCMDParameters.Add_ModifyLog(_cmd);
            CommonCMDParameters.Add_Define_Head(_cmd);
            CommonCMDParameters.Add_VTID(_cmd);
            CommonCMDParameters.Add_CloseInfo(_cmd);
            CommonCMDParameters.Add_RelsInfo(_cmd);


            _cmd.Parameters.Add(new SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "Status", System.Data.DataRowVersion.Current, null));
            _cmd.Parameters.Add(new SqlParameter("@OrgStatus", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "OrgStatus", System.Data.DataRowVersion.Current, null));
            // Original version: the row is found by the key it had when loaded, even if the
            // DataRow's BomId was edited since.
            _cmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
            CommonCMDParameters.Add_Ufts_Original(_cmd);
            _cmd.Parameters.Add(new SqlParameter("@BomId1", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Default, null));
            return _cmd;
        }//_newDefaultUpdateStandardBom


        protected SqlCommand _newDefaultDeleteStandardBom()
		{
			SqlCommand deleteCmd = null;
            // Deletes only when both the original key and the original Ufts still match; a stale
            // Ufts deletes nothing.
            deleteCmd = new SqlCommand("DELETE FROM bom_bom WHERE (BomId = @BomId) AND (Ufts = @Ufts)");
            deleteCmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
            CommonCMDParameters.Add_Ufts_Original(deleteCmd);
            return deleteCmd;

        }//_newDefaultDeleteStandardBom


        #region GetStdId

        protected SqlCommand _newGetIdByParentVersion()
        {
            // Joins bom_bom to bom_parent on BomId to find the parent's BOM with a given version
            // number; there is no BomType filter, and the result is empty when no version matches.
            SqlCommand cmd = new SqlCommand(" select bom_bom.BomId from bom_bom ,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.Version = @Version ) ");
            cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int, 10));
            return cmd;
        }

        protected SqlCommand _newGetIdByParentVersionDate()
        {
            // Matches an exact VersionEffDate; since the parameter is DateTime, the time part must
            // be equal as well.
            SqlCommand cmd = new SqlCommand("select bom_bom.BomId from bom_bom ,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.VersionEffDate = @VersionDate )");
            cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@VersionDate", SqlDbType.DateTime));
            return cmd;
        }

        #endregion GetStdId

        /// <summary>
        /// 判断该母件的标准BOM已存在
        /// </summary>
        /// <returns></returns>
        protected SqlCommand _newIsStdBomExist()
        {
            // count(1) over the parent's rows whose BomType is 1, so the scalar is 0 rather than
            // NULL when there are none.
            SqlCommand _cmd = new SqlCommand("select count(1)  from bom_bom , bom_parent WHERE bom_bom.BomId = bom_parent.BomId and bom_parent.ParentId = @ParentId and bom_bom.BomType = 1 ");
            _cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            return _cmd;
        }

        /// <summary>
        /// 获取最新版本号
        /// </summary>
        /// <returns></returns>
        protected SqlCommand _newGetNewVersion()
        {
            // Takes the maximum over all BOMs of the parent regardless of BomType, so versions 1,
            // 2 and 3 give 3, and a parent with no BOM gives NULL, which the caller must handle.
            SqlCommand _cmd = new SqlCommand("SELECT Max(bom_bom.Version)  FROM bom_bom,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND bom_parent.ParentId = @ParentId ");
            _cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            return _cmd;
        }

        #region GetIdByParentDate

        /// <summary>
        /// 根据母件id,指定日期获取标准bom id
        /// </summary>
        /// <returns></returns>
        protected SqlCommand _newGetIdByParentDate()
        {
            // The validity window is half-open: a BOM effective from day 10 with end day 20
            // matches an @Date of day 10 through day 19, but not day 20.
            SqlCommand _cmd = new SqlCommand("select bom_bom.BomId from bom_bom ,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.VersionEffDate <= @Date and bom_bom.VersionEndDate > @Date)");
            _cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            _cmd.Parameters.Add(new SqlParameter("@Date", SqlDbType.DateTime));
            return _cmd;
        }


        #endregion GetIdByParentDate


        #region Lock

        protected SqlCommand _newGetIdByParentVersion_Lock()
        {
            // The inner query is a scalar subquery compared with =, so if it finds more than one
            // BomId SQL Server raises an error instead of returning rows, and if it finds none no
            // row comes back.
            SqlCommand cmd = new SqlCommand("SELECT bom_bom.BomId  FROM bom_bom where bom_bom.BomId = ( select bom_bom.BomId from bom_bom ,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.Version = @Version )) ");
            cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int, 10));
            return cmd;
        }

        protected SqlCommand _newGetIdByParentVersionDate_Lock()
        {
            // Same shape as the version lookup above, but the inner query matches the exact
            // effective date.
            SqlCommand cmd = new SqlCommand("SELECT bom_bom.BomId FROM bom_bom where bom_bom.BomId =  (select bom_bom.BomId from bom_bom ,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.VersionEffDate = @VersionDate ))");
            cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@VersionDate", SqlDbType.DateTime));
            return cmd;
        }


        protected SqlCommand _newGetIdByParentDate_Lock()
        {
            // Wraps the half-open date-window lookup in the same outer select, so overlapping
            // windows for one parent make the subquery return several ids and fail.
            SqlCommand _cmd = new SqlCommand("SELECT bom_bom.BomId FROM bom_bom where bom_bom.BomId =  (select bom_bom.BomId from bom_bom ,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.VersionEffDate <= @Date and bom_bom.VersionEndDate > @Date))");
            _cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            _cmd.Parameters.Add(new SqlParameter("@Date", SqlDbType.DateTime));
            return _cmd;
        }



        #endregion Lock




		protected SqlCommand _newFirstBomId(System.Collections.Hashtable controlParams)
		{
			// min over every BomId with no type or parent filter; NULL when the table is empty.
			SqlCommand cmd = new SqlCommand("SELECT min(BomId) FROM bom_bom ");
			// When the caller passes a hashtable, the owner column name is stored under KeyUser; a
			// null hashtable is skipped.
			if (controlParams!=null) 
				controlParams["KeyUser"]="bom_bom.CreateUser";
			return cmd;
		}

		protected SqlCommand _newPrevBomId(System.Collections.Hashtable controlParams)
		{
			// Greatest id below the current one: for ids 5, 8 and 12, @CurrentId 8 gives 5, and
			// @CurrentId 5 gives NULL, meaning there is no earlier row.
			SqlCommand cmd = new SqlCommand("SELECT max(BomId) FROM bom_bom WHERE BomId < @CurrentId");
			cmd.Parameters.Add(new SqlParameter("@CurrentId",SqlDbType.Int,10));
			if (controlParams!=null) 
				controlParams["KeyUser"]="bom_bom.CreateUser";
			return cmd;
		}

		protected SqlCommand _newNextBomId(System.Collections.Hashtable controlParams)
		{
			// Smallest id above the current one: with the same ids, @CurrentId 8 gives 12 and
			// @CurrentId 12 gives NULL.
			SqlCommand cmd = new SqlCommand("SELECT min(BomId) FROM bom_bom  WHERE BomId > @CurrentId");
			cmd.Parameters.Add(new SqlParameter("@CurrentId",SqlDbType.Int,10));
			if (controlParams!=null) 
				controlParams["KeyUser"]="bom_bom.CreateUser";
			return cmd;
		}

		protected SqlCommand _newLastBomId(System.Collections.Hashtable controlParams)
		{
			// max over the whole table; NULL when it is empty.
			SqlCommand cmd = new SqlCommand("SELECT max(BomId) FROM bom_bom ");
			if (controlParams!=null) 
				controlParams["KeyUser"]="bom_bom.CreateUser";
			return cmd;
		}

        /// <summary>
        /// 根据父件Id和日期获取BOMId
        /// </summary>
        /// <param name="controlParams"></param>
        /// <returns></returns>
        protected SqlCommand _newGetIdByParentDate(System.Collections.Hashtable controlParams)
        {
            // Same query as the parameterless overload of this name; this overload only adds the
            // KeyUser entry.
            SqlCommand selectCmd = new SqlCommand("select bom_bom.BomId from bom_bom ,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.VersionEffDate <= @Date and bom_bom.VersionEndDate > @Date)");
            selectCmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@Date", SqlDbType.DateTime));
            if (controlParams != null)
                controlParams["KeyUser"] = "bom_bom.CreateUser";
            return selectCmd;
        }

        protected SqlCommand _newGetIdByParentVersion(System.Collections.Hashtable controlParams)
        {
            // Overload of the version lookup that also records KeyUser when a hashtable is given.
            SqlCommand selectCmd = new SqlCommand(" select bom_bom.BomId from bom_bom ,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.Version = @Version ) ");
            selectCmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int, 10));


            if (controlParams != null)
                controlParams["KeyUser"] = "bom_bom.CreateUser";

            return selectCmd;
        }


        /// <summary>
        /// 根据母件id和版本号，获取审核状态为指定状态的BomId
        /// </summary>
        /// <returns></returns>
        protected SqlCommand _newGetIdByParentVersionStatus()
        {
            // Status must equal one of the three supplied values; to accept fewer, the caller can
            // repeat one, so 1, 2, 2 accepts statuses 1 and 2.
            SqlCommand selectCmd = new SqlCommand(" select bom_bom.BomId from bom_bom ,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.Version = @Version ) And (bom_bom.Status in (@Status1,@Status2,@Status3))");
            selectCmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@Version", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@Status1", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@Status2", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@Status3", SqlDbType.Int, 10));
            return selectCmd;
        }


        /// <summary>
        /// 根据母件id，指定日期，获取审核状态为指定状态的BomId
        /// </summary>
        /// <returns></returns>
        protected SqlCommand _newGetIdByParentDateStatus()
        {
            // Runs two statements in one batch. The first stores in temp table #tmp_stdbom the
            // latest VersionEffDate not after @Date among the parent's view rows with an accepted
            // status, so effective days 1, 5 and 9 with an @Date of day 7 keep day 5. The second
            // joins back to bom_bom on parent and date only and returns the matching BomId. If
            // nothing qualifies, the temp table is empty and no id is returned.
            SqlCommand selectCmd = new SqlCommand("select ParentId,VersionEffDate=max(VersionEffDate) into #tmp_stdbom from v_bom_stdbom where ParentId = @ParentId and VersionEffDate <= @Date and Status in (@Status1,@Status2,@Status3) group by ParentId select bom_bom.BomId from bom_bom ,bom_parent , #tmp_stdbom WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = #tmp_stdbom.ParentId) AND ( bom_bom.VersionEffDate = #tmp_stdbom.VersionEffDate) ");
            selectCmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@Date", SqlDbType.DateTime));
            selectCmd.Parameters.Add(new SqlParameter("@Status1", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@Status2", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@Status3", SqlDbType.Int, 10));
            return selectCmd;
        }




	}//end SQLCStandardBom

}//end namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BO

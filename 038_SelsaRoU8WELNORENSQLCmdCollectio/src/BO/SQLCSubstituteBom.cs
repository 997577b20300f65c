/*
 * Builds parameterized SqlCommand objects for substitute BOM rows in the bom_bom table. It covers
 * a one-row select, insert, update and delete bound to DataRow columns, parameterless navigation
 * over BomId, and lookups that find a BomId by parent and substitute ident code, optionally
 * limited to three status values. Each builder returns a new command with no connection and no
 * values; the caller fills the parameters and runs it. Update and delete match the original BomId
 * and Ufts, so a row changed since it was read is left alone.
 */
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BO
{
    /// <summary>
    /// Works on the same bom_bom table as the standard-BOM commands, but its select and update
    /// leave out the version, close and release columns.
    /// </summary>
    public class SQLCSubstituteBom : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
	{
        public SQLCSubstituteBom(){}

        protected SqlCommand _newDefaultSelectSubstituteBom()
        {
            SqlCommand selectCmd = null;
            // Ufts is read so it can be passed back as the concurrency value for update and
            // delete.
            selectCmd = new SqlCommand("SELECT BomId AS BomId, BomType AS BomType, IdentCode AS IdentCode, IdentDesc AS IdentDesc, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " +
                                       ", Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10" +
                                       ", Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 , VTid AS VTid, ApplyDId,Status,OrgStatus as OrgStatus FROM bom_bom SubstituteBom WHERE (BomId = @BomId)");
            selectCmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Default, null));
            return selectCmd;
        }//_newDefaultSelectSubstituteBom


        protected SqlCommand _newDefaultInsertSubstituteBom()
        {
            SqlCommand insertCmd = null;
            // Inserts the release user, date and time but no version or close columns; Ufts and
            // OrgStatus are left to the table.
            insertCmd = new SqlCommand("INSERT INTO bom_bom(BomId, BomType, IdentCode,IdentDesc, CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount " +
                                        ", Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 " +
                                        ",RelsUser,RelsDate,RelsTime, VTid,Status) values (" +
                                        "@BomId, @BomType, @IdentCode, @IdentDesc, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount " +
                                        ", @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 " +
                                        ",@RelsUser,@RelsDate,@RelsTime, @VTid,@Status) ");
            // BomId is supplied by the caller, and the Default row version sends the current key.
            insertCmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Default, null));
            insertCmd.Parameters.Add(new SqlParameter("@BomType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "BomType", System.Data.DataRowVersion.Current, null));
            CommonCMDParameters.Add_Bom_SubstituteInfo(insertCmd);
            CommonCMDParameters.Add_Bom_VersionInfo(insertCmd);
            CommonCMDParameters.Add_ModifyLog(insertCmd);
            CommonCMDParameters.Add_Define_Head(insertCmd);
            CommonCMDParameters.Add_VTID(insertCmd);
            
            insertCmd.Parameters.Add(new SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "Status", System.Data.DataRowVersion.Current, null));
            insertCmd.Parameters.Add(new SqlParameter("@BomId1", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Default, null));
            return insertCmd;
        }//_newDefaultInsertSubstituteBom

        protected SqlCommand _newDefaultUpdateSubstituteBom()
        {
            SqlCommand _cmd = null;
            // Writes Current values and finds the row by its Original BomId and Ufts, so a changed
            // row gives zero affected rows. Version and release columns are not written and keep
            // their stored values.
            _cmd = new SqlCommand("UPDATE bom_bom SET BomType = @BomType, IdentCode = @IdentCode, IdentDesc = @IdentDesc, CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount " +
                                        ", Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 , VTid = @VTid " +
                                        ", Status = @Status , OrgStatus = @OrgStatus WHERE (BomId = @BomId) AND (Ufts = @Ufts) ");
            _cmd.Parameters.Add(new SqlParameter("@BomType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "BomType", System.Data.DataRowVersion.Current, null));
            CommonCMDParameters.Add_Bom_SubstituteInfo(_cmd);
            CommonCMDParameters.Add_Bom_VersionInfo(_cmd);
            CommonCMDParameters.Add_ModifyLog(_cmd);
            CommonCMDParameters.Add_Define_Head(_cmd);
            CommonCMDParameters.Add_VTID(_cmd);

            _cmd.Parameters.Add(new SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "Status", System.Data.DataRowVersion.Current, null));
            _cmd.Parameters.Add(new SqlParameter("@OrgStatus", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, ((byte)(3)), ((byte)(0)), "OrgStatus", System.Data.DataRowVersion.Current, null));
            // The Original key locates the row as loaded, and BomId itself is never in SET.
            _cmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
            CommonCMDParameters.Add_Ufts_Original(_cmd);

            _cmd.Parameters.Add(new SqlParameter("@BomId1", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Default, null));
            return _cmd;
        }//_newDefaultUpdateSubstituteBom


        protected SqlCommand _newDefaultDeleteSubstituteBom()
		{
			SqlCommand _cmd = null;
            // Removes the row only when its key and Ufts are unchanged since the read.
            _cmd = new SqlCommand("DELETE FROM bom_bom WHERE (BomId = @BomId) AND (Ufts = @Ufts)");
            _cmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(10)), ((byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
            CommonCMDParameters.Add_Ufts_Original(_cmd);
            return _cmd;

        }//_newDefaultDeleteSubstituteBom


		protected SqlCommand _newFirstBomId()
		{
			// Unlike the standard-BOM navigation builders, these take no control hashtable. min
			// covers every bom_bom row, with no BomType filter, and is NULL when the table is
			// empty.
			return new SqlCommand("SELECT min(BomId) FROM bom_bom");
		}

		protected SqlCommand _newPrevBomId()
		{
			// For ids 5, 8 and 12, @CurrentId 8 gives 5 and @CurrentId 5 gives NULL.
			SqlCommand _cmd = new SqlCommand("SELECT max(BomId) FROM bom_bom WHERE BomId < @CurrentId");
			_cmd.Parameters.Add(new SqlParameter("@CurrentId",SqlDbType.Int,10));
			return _cmd;
		}

		protected SqlCommand _newNextBomId()
		{
			// With the same ids, @CurrentId 8 gives 12 and @CurrentId 12 gives NULL.
			SqlCommand _cmd = new SqlCommand("SELECT min(BomId) FROM bom_bom WHERE BomId > @CurrentId");
			_cmd.Parameters.Add(new SqlParameter("@CurrentId",SqlDbType.Int,10));
			return _cmd;
		}

		protected SqlCommand _newLastBomId()
		{
			// max over all rows regardless of BomType; NULL when the table is empty.
			return new SqlCommand("SELECT max(BomId) FROM bom_bom");
        }


        #region GetSub
        protected SqlCommand _newGetIdByParentIdent()
        {
            // coalesce turns a NULL IdentCode into an empty string before comparing, so such rows
            // can still be matched, which a plain equality against NULL never allows.
            SqlCommand cmd = new SqlCommand("SELECT bom_bom.BomId  FROM bom_bom,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND bom_parent.ParentId = @ParentId AND coalesce(bom_bom.IdentCode,'') = @IdentCode ");
            cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            // Declared as NVarChar of size 20, so at most 20 characters of the code are sent.
            cmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar, 20));
            return cmd;
        }



        protected SqlCommand _newGetIdByParentIdent_Lock()
        {
            // The inner query is a scalar subquery, so more than one match for the parent and
            // ident code makes SQL Server raise an error, and no match returns no row.
            SqlCommand cmd = new SqlCommand("SELECT bom_bom.BomId  FROM bom_bom where bom_bom.BomId =  (select bom_bom.BomId from bom_bom , bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND bom_parent.ParentId = @ParentId AND coalesce(bom_bom.IdentCode,'') = @IdentCode) ");
            cmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            cmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar, 20));
            return cmd;
        }



        /// <summary>
        /// 根据母件id、替代料编码及审核状态获取bom替代料id
        /// </summary>
        /// <returns></returns>
        protected SqlCommand _newGetIdByParentIdentStatus()
        {
            // Adds a status filter to the ident lookup; repeating one value, such as 3, 3, 3,
            // limits it to that single status.
            SqlCommand selectCmd = new SqlCommand("SELECT bom_bom.BomId  FROM bom_bom ,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND bom_parent.ParentId = @ParentId AND coalesce(bom_bom.IdentCode,'') = @IdentCode AND (bom_bom.Status in (@Status1,@Status2,@Status3))");
            selectCmd.Parameters.Add(new SqlParameter("@ParentId", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@IdentCode", SqlDbType.NVarChar, 20));
            selectCmd.Parameters.Add(new SqlParameter("@Status1", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@Status2", SqlDbType.Int, 10));
            selectCmd.Parameters.Add(new SqlParameter("@Status3", SqlDbType.Int, 10));
            return selectCmd;
        }
        #endregion GetSub
    }//end Class SQLCSubstituteBom
}//end Namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BO

/*
 * Builds one SqlCommand per BOM maintenance operation. The operations cover copying and removing
 * shared-parent rows of bom_parent across versions, syncing scrap rates, finding neighbouring
 * versions by effective date, updating version dates, component replacement, ancestor-relation
 * upkeep, low-level codes, cycle checks, change history and log clearing. Each method returns a
 * new command that holds only its text and typed parameter slots; the caller assigns values and a
 * connection before executing. Stored-procedure calls run as text batches, since CommandType stays
 * at its default. The methods share no state, so they can be called in any order.
 */
using System;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;//这个名字空间不建议多应该使用,下同


namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BO
{
    /// <summary>
    /// 处理Bom的SQlCmdCollection
    /// </summary>
    public class SQLCBomProcess : SqlCmdCollection
    {		
    
		//Copy本BOM下所有的共用件到其他版本			
		protected SqlCommand _newAddCommonBom()
		{
			// For every version except @BomId, copies each non-shared row (SharingPartId = 0)
			// whose ParentId is @SharingPartId into a shared row of the same version: a fresh
			// AutoId, the same BomId and ParentScrap, ParentId = @PartId and SharingPartId =
			// @SharingPartId. Example: take @BomId 100, @SharingPartId 5 and @PartId 9 with rows
			// (101,5,0), (102,5,0) and (100,5,0). The insert adds (101,9,5) and (102,9,5); version
			// 100 is skipped.
			SqlCommand cmd = new SqlCommand("insert into bom_parent(AutoId,BomId,ParentId,SharingPartId,ParentScrap) SELECT newid(),BomId, @PartId, @SharingPartId , ParentScrap  FROM bom_parent where ParentId = @SharingPartId and SharingPartId = 0 and BomId <> @BomId ");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@cAcc_Id",System.Data.SqlDbType.NVarChar,3));
			// Size has no effect on fixed-length types such as Int or DateTime; only the SqlDbType
			// decides what is sent.
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SharingPartId",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId",System.Data.SqlDbType.Int,10));
			return cmd;
		}				
				
	
		//添加共用件的关系 			
		protected SqlCommand _newAddSharingBom()
		{
			SqlCommand cmd = new SqlCommand("exec Usp_BO_AddSharingPart");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@cAcc_Id",System.Data.SqlDbType.NVarChar,3));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId",System.Data.SqlDbType.Int,10));						
			return cmd;
		}				
				
		//部件替换 			
		protected SqlCommand _newBomComponentReplace()
		{
			// The procedure receives values by their position in this Exec text. Reordering the
			// names here changes which procedure argument each value binds to; the order of the
			// Add calls below does not.
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_CompRpl @v_oid,@v_nid,@v_bomtype,@v_sinvcode,@v_einvcode");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_oid",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_nid",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_bomtype",System.Data.SqlDbType.Int,10));
			// NVarChar(20): string values longer than 20 characters are truncated by the parameter
			// before they are sent.
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_sinvcode",System.Data.SqlDbType.NVarChar,20));			
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_einvcode",System.Data.SqlDbType.NVarChar,20));						
			return cmd;
		}				
				
		//当前用料替换 			
		protected SqlCommand _newBomComponentReplace_Current()
		{
			// Same argument list as the plain replacement, with @v_date inserted fourth.
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_CurrCompRpl @v_oid,@v_nid,@v_bomtype,@v_date,@v_sinvcode,@v_einvcode");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_oid",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_nid",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_bomtype",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_date",System.Data.SqlDbType.DateTime,8));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_sinvcode",System.Data.SqlDbType.NVarChar,20));			
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_einvcode",System.Data.SqlDbType.NVarChar,20));						
			return cmd;
		}				
				
		//将来用料替换 			
		protected SqlCommand _newBomComponentReplace_Future()
		{
			// Identical parameters and argument order to the current-usage variant; only the
			// procedure that is called differs.
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_FutureCompRpl @v_oid,@v_nid,@v_bomtype,@v_date,@v_sinvcode,@v_einvcode");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_oid",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_nid",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_bomtype",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_date",System.Data.SqlDbType.DateTime,8));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_sinvcode",System.Data.SqlDbType.NVarChar,20));			
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_einvcode",System.Data.SqlDbType.NVarChar,20));						
			return cmd;
		}				
				
		//删除部件相关数据 			
		protected SqlCommand _newBomPartDelete()
		{
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_PartDel @v_partid");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_partid",System.Data.SqlDbType.Int,10));						
			return cmd;
		}				
				
		//检查BOM逻辑 			
		protected SqlCommand _newCheckBomLogic()
		{
			// The SELECT is built at run time so that it carries only the Free columns that are
			// defined. The cid values 20, 21 and 28 to 35 map in order to Free1 to Free10, and MAX
			// over the userdef rows with a non-null citemname joins the fragments of the defined
			// ones. With no such row, MAX yields NULL and COALESCE turns the fragment into an
			// empty string. Example: if only cids 20 and 29 are defined, the parent side gets
			// ',a.Free1,a.Free4' and the conflict side gets ',b.Free1 as ConflictFree1,b.Free4 as
			// ConflictFree4'.
			SqlCommand cmd = new SqlCommand("declare @str varchar(5000) " +
				" select @str = 'SELECT a.InvCode ' +  " +
				" coalesce((select max(case when cid = 20 then ',a.Free1' else '' end) + max(case when cid = 21 then ',a.Free2' else '' end) " +
				" + max(case when cid = 28 then ',a.Free3' else '' end) +  max(case when cid = 29 then ',a.Free4' else '' end) " +
				" + max(case when cid = 30 then ',a.Free5' else '' end) + max(case when cid = 31 then ',a.Free6' else '' end) " +
				" +  max(case when cid = 32 then ',a.Free7' else '' end) + max(case when cid = 33 then ',a.Free8' else '' end) " +
				" + max(case when cid = 34 then ',a.Free9' else '' end) +  max(case when cid = 35 then ',a.Free10' else '' end) " +
				" from userdef where citemname is not null and cid in (20,21,28,29,30,31,32,33,34,35) ),'') " +
				"    + ',c.cInvName as InvName, c.cInvStd as InvStd, b.InvCode as ConflictInvCode ' + " +

				" coalesce((select max(case when cid = 20 then ',b.Free1 as ConflictFree1' else '' end) " +
				" + max(case when cid = 21 then ',b.Free2 as ConflictFree2' else '' end) + max(case when cid = 28 then ',b.Free3 as ConflictFree3' else '' end) " +
				" +  max(case when cid = 29 then ',b.Free4 as ConflictFree4' else '' end) + max(case when cid = 30 then ',b.Free5 as ConflictFree5' else '' end) " +
				" + max(case when cid = 31 then ',b.Free6 as ConflictFree6' else '' end) +  max(case when cid = 32 then ',b.Free7 as ConflictFree7' else '' end) " +
				" + max(case when cid = 33 then ',b.Free8 as ConflictFree8' else '' end) + max(case when cid = 34 then ',b.Free9 as ConflictFree9' else '' end) " +
				" +  max(case when cid = 35 then ',b.Free10 as ConflictFree10' else '' end) " +
				" from userdef where citemname is not null and cid in (20,21,28,29,30,31,32,33,34,35) ),'') + " +

				"			' ,d.cInvName as ConflictInvName, d.cInvStd as ConflictInvStd ' + " +
				"			' FROM bom_ancestorrel ,bas_part a,bas_part b,inventory c, inventory d  '+ " +
				"			' WHERE ( bom_ancestorrel.ParentId = a.PartId ) and ( bom_ancestorrel.ComponentId = b.PartId ) and ' + " +
				"			' ( ( bom_ancestorrel.AncestorId = bom_ancestorrel.ComponentId ) ) and a.InvCode = c.cInvCode and b.InvCode = d.cInvCode' " +
				" exec(@str); ");
			// The batch takes no parameters. Its result lists each bom_ancestorrel row whose
			// AncestorId equals its ComponentId, meaning a part recorded as its own ancestor,
			// together with the inventory code, name and spec of both the parent and the
			// conflicting component. An empty result means no such row exists.
			return cmd;
		}				
				
		//删除隶属关系表 			
		protected SqlCommand _newDelAncestorRelation()
		{
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_DelAnstRel");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_bomid",System.Data.SqlDbType.Int,10));						
			return cmd;
		}				
				
		//删除共用件BOM为父项的隶属关系表 			
		protected SqlCommand _newDelAncestorRelationByCommonBom()
		{
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_DelAnstRelByComm");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_parentid",System.Data.SqlDbType.Int,10));						
			return cmd;
		}				
				
		//删除其他版本中本BOM下的共用件			
		protected SqlCommand _newDeleteCommonBom()
		{
			// Inverse of the copy in _newAddCommonBom: from every version except @BomId, deletes
			// the rows that make @PartId a shared parent pointing at @SharingPartId. With the same
			// example values (100, 5, 9) it removes (101,9,5) and (102,9,5) and keeps any such row
			// in version 100.
			SqlCommand cmd = new SqlCommand("delete bom_parent where SharingPartId =  @SharingPartId and ParentId = @PartId and BomId <> @BomId");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SharingPartId",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId",System.Data.SqlDbType.Int,10));
			return cmd;
		}				
				
		//删除共用件关系 			
		protected SqlCommand _newDeleteSharingBom()
		{
			// Removes every shared-parent row of one version and keeps that version's own parent
			// row, the one with SharingPartId = 0.
			SqlCommand cmd = new SqlCommand("delete bom_parent where BomId = @BomId and SharingPartId <> 0");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId",System.Data.SqlDbType.Int,10));						
			return cmd;
		}				
				
		//生成隶属关系表 			
		protected SqlCommand _newGenAncestorRelation()
		{
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_GenAnstRel");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_bomid",System.Data.SqlDbType.Int,10));						
			return cmd;
		}				
				
		//生成共用件BOM的隶属关系表 			
		protected SqlCommand _newGenAncestorRelationByCommonBom()
		{
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_GenAnstRelByComm");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_parentid",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_sharedparentid",System.Data.SqlDbType.Int,10));						
			return cmd;
		}				
				
		//共用件版本的损耗率等于源版本的损耗率 			
		protected SqlCommand _newUpdCommonBomPScrap()
		{
			// Self-join within one BOM. Row b is a row whose ParentId is @PartId, and each row a
			// in the same BOM whose SharingPartId equals @PartId takes b's ParentScrap. Example:
			// with @PartId 5, BOM 101 holds (ParentId 5, scrap 0.02) and (ParentId 9,
			// SharingPartId 5), so the second row's scrap becomes 0.02. BOMs without a row for
			// part 5 are untouched.
			SqlCommand cmd = new SqlCommand("update a set ParentScrap = b.ParentScrap from bom_parent a, bom_parent b where a.BomId = b.BomId and b.ParentId = a.SharingPartId and b.ParentId = @PartId");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId",System.Data.SqlDbType.Int,10));						
			return cmd;
		}				
				
		//共用件版本的损耗率等于源版本的损耗率 			
		protected SqlCommand _newUpdCommonBomPScrapByBomId()
		{
			// Works per BOM instead of per part: in @BomId, every row with a non-zero
			// SharingPartId takes the ParentScrap of that BOM's row with SharingPartId = 0. If
			// that row is absent, nothing changes.
			SqlCommand cmd = new SqlCommand("update a set ParentScrap = b.ParentScrap from bom_parent a, bom_parent b where b.BomId = @BomId and a.BomId = b.BomId and b.SharingPartId = 0 and a.SharingPartId != 0");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId",System.Data.SqlDbType.Int,10));						
			return cmd;
		}				
				
		//根据物料ID查询最直接有效的BomId 			
		protected SqlCommand _newGetLastVersionBomIdByPartId()
		{
			// Returns at most one BomId: among the BomType 1 versions of @PartId effective
			// strictly before @EffDate, the one with the latest VersionEffDate. @BomState = 0
			// turns the status filter off; any other value must equal Status. Example: versions
			// effective on days 10, 20 and 30 with @EffDate day 25 give the day-20 version.
			// @EffDate day 20 gives day 10, because the comparison is strict. The result is empty
			// when nothing precedes the date.
			SqlCommand cmd = new SqlCommand("select top 1 a.BomId from bom_bom a , bom_parent b " + 
				" where ( a.Status = @BomState or @BomState = 0 ) AND a.BomType = 1 " + 
				" and a.BomId = b.BomId and b.ParentId = @PartId and a.VersionEffDate < @EffDate " + 
				" order by a.VersionEffDate desc");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EffDate",System.Data.SqlDbType.DateTime,8));
			// TinyInt, so @BomState must lie in 0 to 255.
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomState",System.Data.SqlDbType.TinyInt,1));						
			return cmd;
		}				
				
		//根据物料ID查询生效日期最接近的Bom 			
		protected SqlCommand _newGetNextVersionBomIdByPartId()
		{
			// Forward mirror of the previous query: versions strictly after @EffDate, sorted
			// ascending, so the earliest later version wins. With days 10, 20 and 30 and @EffDate
			// day 20, it returns the day-30 version.
			SqlCommand cmd = new SqlCommand("select top 1 a.BomId from bom_bom a , bom_parent b " + 
				" where ( a.Status = @BomState or @BomState = 0 ) AND a.BomType = 1 " + 
				" and a.BomId = b.BomId and b.ParentId = @PartId and a.VersionEffDate > @EffDate " + 
				" order by a.VersionEffDate ");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EffDate",System.Data.SqlDbType.DateTime,8));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomState",System.Data.SqlDbType.TinyInt,1));						
			return cmd;
		}				
				
		//根据物料ID查询生效日期最接近的Bom 			
		protected SqlCommand _newGetNextVersionEffDateByPartId()
		{
			// Same filter and order as _newGetNextVersionBomIdByPartId but returns the
			// VersionEffDate itself, so the two queries agree on which version counts as next.
			SqlCommand cmd = new SqlCommand("select top 1 a.VersionEffDate from bom_bom a , bom_parent b " + 
				" where ( a.Status = @BomState or @BomState = 0 ) AND a.BomType = 1 " + 
				" and a.BomId = b.BomId and b.ParentId = @PartId and a.VersionEffDate > @EffDate " + 
				" order by a.VersionEffDate");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EffDate",System.Data.SqlDbType.DateTime,8));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomState",System.Data.SqlDbType.TinyInt,1));						
			return cmd;
		}				
				
		//更新生效日期 			
		protected SqlCommand _newUpdVersionEffDateByBomId()
		{
			SqlCommand cmd = new SqlCommand("update bom_bom set VersionEffDate = @EffDate where BomId = @BomId");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EffDate",System.Data.SqlDbType.DateTime,8));						
			return cmd;
		}				
				
		//更新失效日期 			
		protected SqlCommand _newUpdVersionEndDateByBomId()
		{
			// The value written to VersionEndDate comes from the parameter named @EffDate, so that
			// is the parameter the caller sets for the end date.
			SqlCommand cmd = new SqlCommand("update bom_bom set VersionEndDate = @EffDate where BomId = @BomId");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId",System.Data.SqlDbType.Int,10));
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EffDate",System.Data.SqlDbType.DateTime,8));						
			return cmd;
		}				
				
		//低阶码 			
		protected SqlCommand _newCalLowLevelCode()
		{
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_LowLevelCode @v_Error");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_Error",System.Data.SqlDbType.Bit));						
			return cmd;
		}				
				
		//删除BOM 			
		protected SqlCommand _newDelEcnBomById()
		{
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_DelEcnBom");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@v_bomid",System.Data.SqlDbType.Int,10));						
			return cmd;
		}				
				
		//检查部件替代关系中是否存在循环 			
		protected SqlCommand _newLogicCheckForComponentSub()
		{
			// @LLC is the single argument, passed by position.
			SqlCommand cmd = new SqlCommand("Exec Usp_BO_LogicCheckForCompSub @LLC");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LLC",System.Data.SqlDbType.Int,10));						
			return cmd;
		}				
		//boolean IsBomExistsByAuth() 			
		protected SqlCommand _newIsBomExistsByAuth()
		{
			SqlCommand cmd = new SqlCommand("exec Usp_BO_IsBomExistsByAuth");
			cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId",System.Data.SqlDbType.Int,10));
			// Besides @BomId, the command receives the data-authority parameter from the shared
			// helper under the name @Str_User.
			CommonCMDParameters.Add_DataAuthPara(cmd,"@Str_User");						
			return cmd;
		}				
						
		//保存变更历史 		
		protected SqlCommand _newSaveVariation()
		{										
			SqlCommand cmd = new SqlCommand("exec Usp_U8_VariationServer ");								
			// This Add overload takes a name, a type and an optional size; values stay unassigned
			// until the caller sets them.
			cmd.Parameters.Add("@v_BillType",System.Data.SqlDbType.NVarChar,20);					
			cmd.Parameters.Add("@v_BillId",System.Data.SqlDbType.Int);					
			cmd.Parameters.Add("@v_BillNo",System.Data.SqlDbType.NVarChar,50);
			cmd.Parameters.Add("@v_Action",System.Data.SqlDbType.Int);					
			cmd.Parameters.Add("@v_User",System.Data.SqlDbType.NVarChar,20);
			cmd.Parameters.Add("@v_ProcName",System.Data.SqlDbType.NVarChar,60);					
			cmd.Parameters.Add("@v_Params",System.Data.SqlDbType.NVarChar,255);							
			return cmd;
		}

		//清空日志		
		protected SqlCommand _newLogClear()
		{										
			SqlCommand cmd = new SqlCommand("exec Usp_BO_VariationLogClear ");								
			// 35 parameters are declared in total: eight here, twenty in the loop and seven after
			// it.
			cmd.Parameters.Add("@Status1",System.Data.SqlDbType.Int,10);					
			cmd.Parameters.Add("@Status2",System.Data.SqlDbType.Int,10);					
			cmd.Parameters.Add("@Status3",System.Data.SqlDbType.Int,10);					
			cmd.Parameters.Add("@BOMSel",System.Data.SqlDbType.Int,10);					
			cmd.Parameters.Add("@SInvCode",System.Data.SqlDbType.NVarChar,20);					
			cmd.Parameters.Add("@EInvCode",System.Data.SqlDbType.NVarChar,20);
			cmd.Parameters.Add("@SInvAddCode",System.Data.SqlDbType.NVarChar,30);					
			cmd.Parameters.Add("@EInvAddCode",System.Data.SqlDbType.NVarChar,30);
			// i runs from 1 to 10 inclusive and adds the Free parameters interleaved as @SFree1,
			// @EFree1, @SFree2, @EFree2 and so on up to @EFree10, each NVarChar(20).
			for(int i=1;i<=10;i++)
			{
				cmd.Parameters.Add("@SFree"+i,System.Data.SqlDbType.NVarChar,20);
				cmd.Parameters.Add("@EFree"+i,System.Data.SqlDbType.NVarChar,20);
			}
			cmd.Parameters.Add("@SVerNO",System.Data.SqlDbType.Int,10);					
			cmd.Parameters.Add("@EVerNO",System.Data.SqlDbType.Int,10);	
			cmd.Parameters.Add("@SVerDate",System.Data.SqlDbType.DateTime,10);					
			cmd.Parameters.Add("@EVerDate",System.Data.SqlDbType.DateTime,10);	
			cmd.Parameters.Add("@SIdentCode",System.Data.SqlDbType.NVarChar,20);					
			cmd.Parameters.Add("@EIdentCode",System.Data.SqlDbType.NVarChar,20);			
			cmd.Parameters.Add("@ChangeDate",System.Data.SqlDbType.DateTime,10);			
			return cmd;
		}				
	}
}

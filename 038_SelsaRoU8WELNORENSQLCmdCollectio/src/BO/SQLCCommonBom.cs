/*
 * Supplies select, insert, update and delete commands for the shared-parent rows of bom_parent.
 * Each parameter names a SourceColumn and a DataRowVersion, so a data adapter fills it from the
 * DataRow it is processing. The select returns one BOM's rows with a non-zero SharingPartId,
 * ordered by the InvCode of the parent part through bas_part. Update and delete also require Ufts
 * = @Ufts, so a row that changed since it was read matches nothing and affects zero rows, which a
 * DataAdapter reports as a concurrency failure.
 */
using System;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;//这个名字空间不建议多应该使用,下同

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BO
{
    /// <summary>
    /// 公用BomParent的SQlCmdCollection
    /// </summary>
    public class SQLCCommonBom : SqlCmdCollection
    {
		//创建 SelectCommonBom Command 	
		protected SqlCommand _newDefaultSelectCommonBom()
		{
			SqlCommand cmd = null;
		
			cmd = new SqlCommand("SELECT BomParent.AutoId as AutoId,BomParent.BomId AS BomId, BomParent.ParentId AS ParentId, BomParent.ParentScrap AS ParentScrap, BomParent.SharingPartId AS SharingPartId, BomParent.Ufts AS Ufts FROM bom_parent BomParent,bas_part Part WHERE (BomParent.BomId = @BomId) AND ( BomParent.SharingPartId != 0 ) and BomParent.ParentId = Part.PartId order by Part.InvCode ");
			 // The constructor arguments are name, type, size, direction, nullable, precision,
			 // scale, source column, row version and value. @BomId is the only input and is set
			 // before filling.
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Default, null));
			
			return cmd;
		}
	
		//创建 InsertCommonBom Command 	
		protected SqlCommand _newDefaultInsertCommonBom()
		{
			SqlCommand cmd = null;
		
			// AutoId comes from newid() on the server, so the @AutoId value never reaches the
			// table; BomId, ParentId, ParentScrap and SharingPartId come from the row's Current
			// version.
			cmd = new SqlCommand("INSERT INTO bom_parent(AutoId,BomId, ParentId, ParentScrap, SharingPartId) values (newid(),@BomId, @ParentId, @ParentScrap, @SharingPartId) ");
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AutoId", System.Data.SqlDbType.NVarChar, 40, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "AutoId", System.Data.DataRowVersion.Current, null));
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Current, null));
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ParentId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ParentId", System.Data.DataRowVersion.Current, null));
			 // ParentScrap is sent as decimal with precision 20 and scale 6.
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ParentScrap", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "ParentScrap", System.Data.DataRowVersion.Current, null));
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SharingPartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SharingPartId", System.Data.DataRowVersion.Current, null));
			
			return cmd;
		}
	
		//创建 UpdateCommonBom Command 	
		protected SqlCommand _newDefaultUpdateCommonBom()
		{
			SqlCommand cmd = null;
		
			cmd = new SqlCommand("UPDATE bom_parent SET ParentScrap = @ParentScrap, SharingPartId = @SharingPartId WHERE (BomId = @BomId) AND ( ParentId = @ParentId ) AND (Ufts = @Ufts) ");
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ParentScrap", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "ParentScrap", System.Data.DataRowVersion.Current, null));
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SharingPartId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "SharingPartId", System.Data.DataRowVersion.Current, null));
			 // @BomId is taken from the row's Original version, while the SET values and @ParentId
			 // come from Current.
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ParentId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ParentId", System.Data.DataRowVersion.Current, null));
            // The shared helper supplies @Ufts for the WHERE clause; if the stored Ufts no longer
            // matches, the UPDATE changes no rows.
            CommonCMDParameters.Add_Ufts_Original(cmd);
			return cmd;
		}
	
		//创建 DeleteCommonBom Command 	
		protected SqlCommand _newDefaultDeleteCommonBom()
		{
			SqlCommand cmd = null;
					
			cmd = new SqlCommand("DELETE FROM bom_parent WHERE (BomId = @BomId) AND ( ParentId = @ParentId ) AND (Ufts = @Ufts)");
			 // As in the update, BomId is matched by its Original value and ParentId by its
			 // Current value.
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
			 cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ParentId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ParentId", System.Data.DataRowVersion.Current, null));
            // Zero affected rows here means the row was changed or removed after it was read.
            CommonCMDParameters.Add_Ufts_Original(cmd);
			return cmd;
		}
    }
}

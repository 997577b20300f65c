/*
 * Builds the command for the entity-removal procedure, which takes an entity type name and an
 * integer id and returns a reference type through an output parameter.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.WELNOREN
{
    using System.Data;
    using System.Data.SqlClient;
    using SelsaRo.U8.WELNOREN.DAC;

    /// <summary>
    /// 此类包含与实体物理删除相关的SqlCommand。请不要手动修改此类。
    /// </summary>
    public class SQLCEntityRemover : SqlCmdCollection
    {
		#region 构造函数

		public SQLCEntityRemover()
		{ }

		#endregion

    	protected SqlCommand _newRemoveEntity()	
		{
			SqlCommand sqlCommandRemoveEntity;
			sqlCommandRemoveEntity = new SqlCommand( SQLStatements.SQLCEntityRemover_RemoveEntity );
			sqlCommandRemoveEntity.Parameters.Add("@EntityType",SqlDbType.NVarChar,50);
			sqlCommandRemoveEntity.Parameters.Add("@Id",SqlDbType.Int,8);
			// After execution, the value the procedure wrote, up to 50 characters, is read back
			// from this parameter.
			SqlParameter pRemoveEntity3 = sqlCommandRemoveEntity.Parameters.Add("@ReferenceType",SqlDbType.NVarChar,50);
			pRemoveEntity3.Direction = ParameterDirection.Output;

			return sqlCommandRemoveEntity;
		}
    }
}

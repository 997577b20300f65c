/*
 * Exposes two columns, TableName and DataTypeSql, as EntityItem properties that index the
 * inherited Items collection by name.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class HR_Bd_TableDataType : EntityManaged
	{
		public EntityItem TableName{ get{ return this.Items["TableName"];}}
		public EntityItem DataTypeSql{ get{ return this.Items["DataTypeSql"];}}

		public HR_Bd_TableDataType()
		{

		}
	}

}

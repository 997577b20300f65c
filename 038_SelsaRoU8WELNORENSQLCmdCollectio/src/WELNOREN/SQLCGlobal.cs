/*
 * Supplies a parameterless command that reads every row of Sys_BESortSeqDef, ordered by BEType.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.WELNOREN
{
	using System.Data.SqlClient;
	using SelsaRo.U8.WELNOREN.DAC;

	/// <summary>
	/// 此类包含与排序序列定义相关的SqlCommand。请不要手动修改此类。
	/// </summary>
	public class SQLCGlobal : SqlCmdCollection
	{
        #region 构造函数
	
		public SQLCGlobal()
		{}
	
		#endregion
	    
        protected SqlCommand _newDefaultSelectBESortSeqDefine()
        {
            // The null is replaced at once, and the command has no connection until the caller
            // sets one.
            SqlCommand cmd = null;            
            cmd = new SqlCommand(SQLStatements.SQLCGlobal_GetSortSeqDefineDs);
            return cmd;
        }
	
	}
}

using System.Collections;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 实体对象接口
	/// </summary>
	public interface IEntity
	{
		/// <summary>
		/// 获取主键
		/// </summary>
		/// <returns></returns>
		object getEntityPrimaryKey();
		
		/// <summary>
		/// 克隆自己
		/// </summary>
		/// <returns></returns>
		EntityBase Copy();

        /// <summary>
        /// Get and set a table of entity names; the table's keys and values are left to
        /// implementers.
        /// </summary>
        Hashtable getEntityNameList();
        void setEntityNameList(Hashtable list);
		
	}
}

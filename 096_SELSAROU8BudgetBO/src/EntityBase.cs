/*
 * Serves as a base for entities that can report their public properties as a name-to-value table.
 * The table is built by reflection on first request and cached until it is replaced through
 * setEntityNameList.
 */
using System.Collections;
using System.Reflection;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 实体基类
	/// </summary>
	public class EntityBase : IEntity
	{
		private Hashtable entityArray;

        /// <summary>
        /// 获取实体的主键
        /// </summary>
        /// <returns></returns>
        public virtual object getEntityPrimaryKey()
        {
            return null;
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <returns></returns>
        public EntityBase Copy()
        {
            // MemberwiseClone is shallow, so the copy shares the same cached property table as the
            // original.
            return (EntityBase)this.MemberwiseClone();
        }

		/// <summary>
		/// 取得对象中所有属性得名称和值反射
		/// </summary>
		/// <returns></returns>
		public Hashtable getEntityNameList()
		{
			// Built only once, so property values changed after the first call are not reflected
			// until a new table is set.
			if(entityArray==null)
			{
				entityArray=new Hashtable();
				PropertyInfo pi=null;
				object _value=null;
				PropertyInfo[] pp=this.GetType().GetProperties();
				for(int i=0;i<pp.Length;i++)
				{
					pi = pp[i];
					_value=pi.GetValue(this,null);
					// Properties whose value is null are left out, and so is the one named
					// EntityPrimaryKey.
					if(_value!=null&&pi.Name!="EntityPrimaryKey")
                        entityArray.Add(pi.Name,pi.GetValue(this,null));
				}
			}
			return entityArray;
		}

		/// <summary>
		/// 设置对象的属性和其值反射
		/// </summary>
		/// <param name="list"></param>
		public void setEntityNameList(Hashtable list)
		{
			entityArray=list;
		}
	}
}

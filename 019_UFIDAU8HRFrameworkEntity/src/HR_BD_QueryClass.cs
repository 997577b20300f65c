/*
 * Exposes one query-engine category record as named accessors over the Items collection inherited
 * from EntityManaged. Each property is get-only and reads the entry whose key is the same text as
 * the property name. The class holds no state of its own, so every read goes back to the base
 * collection.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 查询引擎信息分类定义
    /// </summary>
    public class HR_BD_QueryClass
        : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// 类别编码
        /// </summary>
        public EntityItem vClsCode
        {
            // The key string, not the property name, decides which entry is read, so changing one
            // without the other breaks the mapping.
            get { return Items["vClsCode"]; }
        }

        /// <summary>
        /// 分类名称
        /// </summary>
        public EntityItem vClsName
        {
            get { return Items["vClsName"]; }
        }

        /// <summary>
        /// 虚表对应实表名称
        /// </summary>
        public EntityItem vBaseTable
        {
            get { return Items["vBaseTable"]; }
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        public EntityItem bDisplay
        {
            get { return Items["bDisplay"]; }
        }

        /// <summary>
        /// 备用栏目1
        /// </summary>
        public EntityItem vFlag1
        {
            get { return Items["vFlag1"]; }
        }

        /// <summary>
        /// 备用栏目2
        /// </summary>
        public EntityItem vFlag2
        {
            get { return Items["vFlag2"]; }
        }

        /// <summary>
        /// 本地语言标志
        /// </summary>
        public EntityItem LocaleID
        {
            get { return Items["LocaleID"]; }
        }

        /// <summary>
        /// 类型代码
        /// </summary>
        public EntityItem vKindCode
        {
            get { return Items["vKindCode"]; }
        }

        /// <summary>
        /// 更新sql条件
        /// </summary>
        public EntityItem vCond
        {
            // Returns the entry keyed "vCond" as it stands; nothing in this class builds, runs or
            // checks SQL from it.
            get { return Items["vCond"]; }
        }

        /// <summary>
        /// 允许刷新
        /// </summary>
        public EntityItem bUpdate
        {
            get { return Items["bUpdate"]; }
        }
    }
}

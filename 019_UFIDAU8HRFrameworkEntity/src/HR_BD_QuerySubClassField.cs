/*
 * Wraps a sub-category field row as two get-only accessors that read the "vSubClsCode" and
 * "vField" entries from the inherited Items collection, with no state or logic of its own.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 查询引擎子类明细字段定义
    /// </summary>
    public class HR_BD_QuerySubClassField
        : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// 子分类代码
        /// </summary>
        public EntityItem vSubClsCode
        {
            get { return Items["vSubClsCode"]; }
        }

        /// <summary>
        /// 对应实表字段名称
        /// </summary>
        public EntityItem vField
        {
            get { return Items["vField"]; }
        }
    }
}

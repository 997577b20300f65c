/*
 * Exposes three columns of a calculation-rule register row as read-only properties, each returning
 * the inherited Items entry stored under a key string identical to the property name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 	<para>表名称:计算规则对象字段寄存器</para>
    /// 	<para>表说明:用于赋值或判断的变量</para>
    /// </summary>
    public class HR_BD_CalcRuleObjFldReg : EntityManaged
    {
        /// <summary>
        ///         <para>表编码</para>
        /// </summary>
        public EntityItem cTableCode
        {
            // The quoted key, not the property name, selects the column, so keep both spelled
            // alike when renaming.
            get { return Items["cTableCode"]; }
        }
        
        /// <summary>
        ///         <para>项目编码</para>
        /// </summary>
        public EntityItem cItemCode
        {
            get { return Items["cItemCode"]; }
        }
        
        /// <summary>
        ///         <para>模式</para>
        /// </summary>
        public EntityItem iMode
        {
            get { return Items["iMode"]; }
        }
    }
}

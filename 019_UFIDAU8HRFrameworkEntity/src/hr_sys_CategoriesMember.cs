/*
 * Names six items of an EntityManaged record as read-only properties. Each one fetches the
 * EntityItem stored under its own name from the inherited Items collection on every access.
 */
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 单据分类人员授权
    /// </summary>
	#region hr_sys_CategoriesMember
    public class hr_sys_CategoriesMember :  EntityManaged
	{ 
        /// <summary>
        /// 单据分类授权人员标识
        /// </summary>
        public  EntityItem cGuid
        {
            // cGuid is only read here; using the property does not generate an identifier.
            get { return this.Items["cGuid"]; }
        }

        /// <summary>
        /// 子ID
        /// </summary>
        public  EntityItem cSub_ID
        {
            get { return this.Items["cSub_ID"]; }
        }

        /// <summary>
        /// ID
        /// </summary>
        public  EntityItem cAuth_ID
        {
            get { return this.Items["cAuth_ID"]; }
        }

        /// <summary>
        /// 表编码
        /// </summary>
        public  EntityItem cTableCode
        {
            // cTableCode has the same key text as in hr_BD_Dts_PrjMast and hr_sys_itemdict_Base,
            // but each class reads it from its own Items.
            get { return this.Items["cTableCode"]; }
        }

        /// <summary>
        /// 表分组
        /// </summary>
        public  EntityItem itablegroup
        {
            get { return this.Items["itablegroup"]; }
        }

        /// <summary>
        /// 是否为系统预置
        /// </summary>
        public  EntityItem bIsSysPreSet
        {
            get { return this.Items["bIsSysPreSet"]; }
        }

    }
	#endregion
}

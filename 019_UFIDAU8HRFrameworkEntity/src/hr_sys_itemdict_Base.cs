/*
 * Presents the items of an EntityManaged record as read-only properties, one per item key from
 * cTableCode to LocaleID. Every getter indexes the inherited Items collection with a literal equal
 * to the property name and returns the EntityItem found, repeating the lookup on each access. The
 * class holds no state and enforces none of the values it exposes: the length, decimal, null and
 * uniqueness items are only returned here.
 */
using UFIDA.U8.HR.Framework.EM ;
namespace UFIDA.U8.HR.Framework.Entity
{
	  /// <summary>
    /// 基础数据类，一个表对应一个基础数据类对象
	/// 
    /// 数据字典
	/// </summary>
	#region hr_sys_itemdict_Base
    public class hr_sys_itemdict_Base :  EntityManaged
	{ 
        /// <summary>
        /// 项目所在表编码
        /// </summary>
        public  EntityItem cTableCode
        {
            get { return this.Items["cTableCode"]; }
        }

        /// <summary>
        /// 项目编码
        /// </summary>
        public  EntityItem citemCode
        {
            get { return this.Items["citemCode"]; }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        public  EntityItem vitemName
        {
            get { return this.Items["vitemName"]; }
        }

        /// <summary>
        /// 项目描述
        /// </summary>
        public  EntityItem vdescription
        {
            get { return this.Items["vdescription"]; }
        }

        /// <summary>
        /// 项目类型
        /// </summary>
        public  EntityItem iitemType
        {
            get { return this.Items["iitemType"]; }
        }

        /// <summary>
        /// 引用对象
        /// </summary>
        public  EntityItem vReferenceObj
        {
            get { return this.Items["vReferenceObj"]; }
        }

        /// <summary>
        /// 末级标志
        /// </summary>
        public  EntityItem bLastLevelFlag
        {
            get { return this.Items["bLastLevelFlag"]; }
        }

        /// <summary>
        /// 项目长度
        /// </summary>
        public  EntityItem iitemLen
        {
            // iitemLen and iitemDec are returned side by side, but nothing here checks that the
            // decimal count fits within the length.
            get { return this.Items["iitemLen"]; }
        }

        /// <summary>
        /// 小数位数
        /// </summary>
        public  EntityItem iitemDec
        {
            get { return this.Items["iitemDec"]; }
        }

        /// <summary>
        /// 系统预置
        /// </summary>
        public  EntityItem bsysFlag
        {
            get { return this.Items["bsysFlag"]; }
        }

        /// <summary>
        /// 录入唯一性校验
        /// </summary>
        public  EntityItem brecordFlag
        {
            // brecordFlag is only read here; this class performs no uniqueness check.
            get { return this.Items["brecordFlag"]; }
        }

        /// <summary>
        /// 空值判断
        /// </summary>
        public  EntityItem bnullFlag
        {
            get { return this.Items["bnullFlag"]; }
        }

        /// <summary>
        /// 缺省值
        /// </summary>
        public  EntityItem vDefault
        {
            // vDefault and bdefault are different keys, and each getter passes its own literal to
            // Items, so they return separate items.
            get { return this.Items["vDefault"]; }
        }

        /// <summary>
        /// 是否删除
        /// </summary>
        public  EntityItem bdelFlag
        {
            get { return this.Items["bdelFlag"]; }
        }

        /// <summary>
        /// 显示顺序
        /// </summary>
        public  EntityItem ishowOrder
        {
            // ishowOrder is returned unchecked, and this class sorts nothing by it.
            get { return this.Items["ishowOrder"]; }
        }

        /// <summary>
        /// 默认模板
        /// </summary>
        public  EntityItem bdefault
        {
            get { return this.Items["bdefault"]; }
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        public  EntityItem bDisplay
        {
            get { return this.Items["bDisplay"]; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public  EntityItem vMemo
        {
            get { return this.Items["vMemo"]; }
        }

        public  EntityItem LocaleID
        {
            // LocaleID is read like the other items; no locale is chosen or applied here.
            get { return this.Items["LocaleID"]; }
        }

    }
	#endregion
}

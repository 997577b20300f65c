/*
 * Maps a change-information definition row (template, field, table, key and data-type entries)
 * onto get-only accessors that read same-named entries from the inherited Items collection.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// 变动信息定义
    /// </summary>
    public class hr_ht_Info
        : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        #region Property
        /// <summary>
        /// 模版ID
        /// </summary>
        public EntityItem iModelID
        {
            get { return Items["iModelID"]; }
        }

        /// <summary>
        /// 字段ID
        /// </summary>
        public EntityItem iItemID
        {
            get { return Items["iItemID"]; }
        }

        /// <summary>
        /// 表编码
        /// </summary>
        public EntityItem vTableCode
        {
            get { return Items["vTableCode"]; }
        }

        /// <summary>
        /// 字段编码
        /// </summary>
        public EntityItem vItemcode
        {
            // The key is "vItemcode" with a lowercase c, unlike "vTableCode"; code that looks this
            // entry up directly should use the same text.
            get { return Items["vItemcode"]; }
        }

        /// <summary>
        /// 变动信息定义ID
        /// </summary>
        public EntityItem PK_HR_BD_INFO
        {
            get { return Items["PK_HR_BD_INFO"]; }
        }

        /// <summary>
        /// 字段数据类型
        /// </summary>
        public EntityItem iFieldDataType
        {
            // iFieldDataType is passed through as stored; this class does not map it to a .NET
            // type.
            get { return Items["iFieldDataType"]; }
        }

        /// <summary>
        /// 字段说明
        /// </summary>
        public EntityItem vFieldDesc
        {
            get { return Items["vFieldDesc"]; }
        }
        #endregion
    }
}

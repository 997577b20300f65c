using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// UFDataRow所执行的操作
    /// </summary>
    [Serializable]
    public enum UFDataRowAction
    {
        /// <summary>
        /// 无操作
        /// </summary>
        Nothing = 0x00,
        /// <summary>
        /// 删除
        /// </summary>
        Delete = 0x01,
        /// <summary>
        /// 修改
        /// </summary>
        Change = 0x02,
        /// <summary>
        /// 回滚
        /// </summary>
        Rollback = 0x04,
        /// <summary>
        /// 提交
        /// </summary>
        Commit = 0x08,
        /// <summary>
        /// 新增
        /// </summary>
        Add = 0x10,
    }
}

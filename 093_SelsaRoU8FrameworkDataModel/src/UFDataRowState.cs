using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// UFDataRow的状态
    /// </summary>
    [Serializable]
    public enum UFDataRowState
    {
        /// <summary>
        /// These are single bit flags, so several states can be tested together with a bitwise AND.
        /// </summary>
        Detached = 1 //未关联
       ,
        Unchanged = 2 // 没有改变
       ,
        Added = 4 //新增行
       ,
        Deleted = 8 //已删除行
       ,
        Modified = 16 // 已被修改
    };
}

using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// 表示UFDataView的基本行状态。
    /// </summary>
    [Serializable]
    public enum UFDataViewRowState
    {
        /// <summary>
        /// These are bit flags that can be combined; Deleted and ModifiedOriginal are never in
        /// CurrentRows.
        /// </summary>
        None = 0 //无
        ,
        /// <summary>
        /// UFDataView中不变得数据行
        /// </summary>
        Unchanged = 2 //未修改
       ,
        /// <summary>
        /// UFDataView中新增加的数据行
        /// </summary>
        Added = 4 //新增加
       ,
        /// <summary>
        /// UFDataView中删除的数据行
        /// </summary>
        Deleted = 8 //已删除
       ,
        /// <summary>
        /// UFDataView中修改为当前的数据行
        /// </summary>
        ModifiedCurrent = 16 //已修改为当前
       ,
        /// <summary>
        /// UFDataView中当前的数据行
        /// </summary>
        CurrentRows = Unchanged | Added | ModifiedCurrent //当前
       ,
        /// <summary>
        /// UFDataView中修改前的原始数据行
        /// </summary>
        ModifiedOriginal = 32 //修改为原始
       ,
        /// <summary>
        /// UFDataView中原始的数据行
        /// </summary>
        OriginalRows = Deleted | ModifiedOriginal | Unchanged //原始
    }
}

using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// DataItem的修改状态
    /// </summary>
    [Serializable]
    public enum CellEditState
    {
        /// <summary>
        /// UnKnown is the state ClearCellEditState gives to every data cell.
        /// </summary>
        UnKnown = 0 //未指定
        ,
        Readonly = 1 //只读
        ,
        CanModify = 2 //可编辑
        ,
        /// <summary>
        /// Editable, and a value must be entered.
        /// </summary>
        Required = 3
    };
}

using System;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// DataItem的改变状态
    /// </summary>
    [Serializable]
    public enum CellChangeState
    {
        /// <summary>
        /// Marks whether a cell's value differs from the accepted one.
        /// </summary>
        UnChange = 0   //没有改变
        ,
        Change = 1  //已经改变
    };
}

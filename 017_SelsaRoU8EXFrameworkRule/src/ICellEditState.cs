using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Rule
{
    /// <summary>
    /// 提供列编辑状态的接口
    /// </summary>
    public interface ICellEditState
    {
        /// <summary>
        /// 获取列编辑状态
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="columnname">列</param>
        /// <param name="state">编辑状态</param>
        void GetCellEditState(int row, string columnname, ref CellEditState state);
    }
}

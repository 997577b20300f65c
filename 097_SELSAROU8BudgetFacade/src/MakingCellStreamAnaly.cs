/*
 * Builder for the analysis indicator sheet. Its DO hook ignores the sheet it is given and calls
 * Show, which this class does not define.
 */
using CELL50LibU;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 分析指标表生成表样处理类
    /// </summary>
    public class MakingCellStreamAnaly : MakingCellStream
    {
        public MakingCellStreamAnaly(LoginData objLogin)
            : base(objLogin)
        {
        }

        /// <summary>
        /// The cell argument is unused here.
        /// </summary>
        protected override void DO(CellClass cell)
        {
            Show();
        }
    }
}

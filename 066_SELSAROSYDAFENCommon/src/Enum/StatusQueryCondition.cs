namespace SELSARO.SYDAFEN.Common.Enum
{
    /// <summary>
    /// 状态的查询条件
    /// </summary>
    public enum StatusQueryCondition
    {
        /// <summary>
        /// 等待执行
        /// </summary>
        WaitForExecute = TaskStatus.WaitForExecute,
        /// <summary>
        /// 正在执行
        /// </summary>
        Executing = TaskStatus.Executing,
        /// <summary>
        /// 已经执行
        /// </summary>
        Executed = 2,
        /// <summary>
        /// 全部
        /// </summary>
        All = 3
    }
}

namespace SELSARO.SYDAFEN.Common.Enum
{
    /// <summary>
    /// 任务的状态
    /// </summary>
    public enum TaskStatus
    {
        /// <summary>
        /// 等待执行
        /// </summary>
        WaitForExecute = 0,
        /// <summary>
        /// 正在执行
        /// </summary>
        Executing = 1,
        /// <summary>
        /// 执行完没有错误
        /// </summary>
        ExecutedNoError = 2,
        /// <summary>
        /// 执行完有错误
        /// </summary>
        ExecutedWithError = 3,
        /// <summary>
        /// 取消
        /// </summary>
        Canceled = 4
    }
}

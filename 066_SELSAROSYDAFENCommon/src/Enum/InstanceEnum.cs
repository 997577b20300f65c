namespace SELSARO.SYDAFEN.Common.Enum
{
    /// <summary>
    /// 合并实例与工作参数的状态
    /// </summary>
    public class InstanceEnum
    {
        /// <summary>
        /// 合并实例相对于上报数据的状态
        /// </summary>
        public enum InstanceStatus
        {
            /// <summary>没有变化</summary>
            None,
            /// <summary>实例正常，可以使用</summary>
            Normal,
            /// <summary>实例不存在或读取失败</summary>
            Error,
            /// <summary>公司范围发生了变化</summary>
            FirmRangeChange,
            /// <summary>公司的上报状态发生了变化</summary>
            FirmStatusChange
        }

        /// <summary>
        /// 用户工作参数的状态
        /// </summary>
        public enum WorkParaStatus
        {
            /// <summary>未定义工作参数</summary>
            UnDefine,
            /// <summary>没有工作参数</summary>
            EmptyWorkPara,
            /// <summary>工作参数不需要修改</summary>
            DontNeedChange,
            /// <summary>公司数据被修改过</summary>
            FIRM,
            /// <summary>用户数据被修改过</summary>
            USER
        }
    }
}

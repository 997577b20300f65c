namespace SELSARO.SYDAFEN.Common.Enum
{
    /// <summary>
    /// 公共枚举
    /// </summary>
    public class CommonEnum
    {
        /// <summary>
        /// 系统设置项（如合并科目）的启用状态，与数据库中的状态值一致
        /// </summary>
        public enum SystemRepSetting
        {
            /// <summary>启用</summary>
            active = 1,
            /// <summary>停用</summary>
            pause = 2
        }
    }
}

namespace SelsaRo.U8.Framework.NEP
{
    /// <summary>
    /// 库类型
    /// </summary>
    public enum LibraryType
    {
        /// <summary>
        /// 包含一切函数的库
        /// </summary>
        AllFunction = 0,

        /// <summary>
        /// 系统标准库
        /// </summary>
        Standard = 1,
        
        /// <summary>
        /// 系统服务库
        /// </summary>
        Service = 3
    }
}

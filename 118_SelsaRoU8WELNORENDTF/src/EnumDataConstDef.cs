namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 特殊列的枚举定义
    /// </summary>
    public enum EnumDataConstDef : int
    {
        /// <summary>
        /// 特殊列RowNo的枚举值
        /// </summary>
        Const_RowNo = 1,
        /// <summary>
        /// 没有找到;-1
        /// </summary>
        Unknown = -1
    }

}

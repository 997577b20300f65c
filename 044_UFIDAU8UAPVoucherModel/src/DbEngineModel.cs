namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 数据引擎模式
    /// </summary>
    public enum DbEngineModel
    {
        /// <summary>
        /// 完全自动
        /// </summary>
        Auto = 0,
        /// <summary>
        /// 使用已经存在的引擎
        /// </summary>
        Existed = 1,
        /// <summary>
        /// 不使用数据引擎
        /// </summary>
        None = 2
    }
}

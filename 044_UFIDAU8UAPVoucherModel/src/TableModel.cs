namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    ///实体物理表创建模式
    /// </summary>
    public enum TableModel
    {
        /// <summary>
        /// 完全自动
        /// </summary>
        Auto = 0,
        /// <summary>
        /// 使用已经存在的表
        /// </summary>
        Existed = 1,
        /// <summary>
        /// 数据无关
        /// </summary>
        None = 2
    }
}

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 实体主键类型
    /// </summary>
    public enum PrimaryKeyType
    {
        /// <summary>
        /// Integer类型的类型
        /// </summary>
        Integer = 0,
        /// <summary>
        /// GUID类型
        /// </summary>
        GUID = 1,
        /// <summary>
        /// 字符串类型
        /// </summary>
        String = 2,
    }
}

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 实体行展现模式
    /// </summary>
    public enum EntityLineModel
    {
        /// <summary>
        /// 单行显示记录
        /// </summary>
         Singleline = 0,

        /// <summary>
        /// 多行显示记录
        /// </summary>
        Multiline = 1

    }
}

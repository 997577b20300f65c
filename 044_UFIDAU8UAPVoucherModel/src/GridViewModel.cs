namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 实体显示模式
    /// </summary>
    public enum GridViewModel
    {
        /// <summary>
        /// 表格显示方式
        /// </summary>
        Table = 0,

        /// <summary>
        /// 卡片显示
        /// </summary>
        Card = 1,

        /// <summary>
        /// 多行卡片显示
        /// </summary>
        MultilineCard = 2
    }
}

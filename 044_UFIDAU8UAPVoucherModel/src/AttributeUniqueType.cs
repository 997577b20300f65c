namespace UFIDA.U8.UAP.Voucher.Model
{
   /// <summary>
   /// 属性唯一性类型
   /// </summary>
    public enum AttributeUniqueType
    {
        /// <summary>
        /// 一般属性
        /// </summary>
        None = 0 ,
        /// <summary>
        /// 整个视图唯一
        /// </summary>
        WholeTable = 1,
        /// <summary>
        /// 单据内唯一
        /// </summary>
        InVoucher = 2
    }
}

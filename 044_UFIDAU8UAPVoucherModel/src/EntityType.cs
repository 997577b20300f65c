namespace UFIDA.U8.UAP.Voucher.Model
{
   /// <summary>
   /// 实体视图类型
   /// </summary>
    public enum EntityType
    {
        /// <summary>
        /// 列表视图
        /// </summary>
        List = 0,
        /// <summary>
        /// 导航视图
        /// </summary>
        TreeNavigation = 1,
        /// <summary>
        /// 维护视图
        /// </summary>
        TreeEditAble = 2,
        /// <summary>
        /// 查询视图
        /// </summary>
        Query = 3        
    }
}

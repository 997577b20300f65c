namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 表示导入时的操作类型
    /// </summary>
    public enum EnumDocOpType
    {
        /// <summary>
        /// 增加，此处指向U8的保存
        /// </summary>
        Add = 1,

        /// <summary>
        /// 更新，此处指向U8的修改
        /// </summary>
        Modify = 2,

        /// <summary>
        /// 删除，U8暂时不支持
        /// </summary>
        Delete = 3,

        /// <summary>
        /// 查询，不支持；因为导入单据，没必要要查询，那么干脆不支持查询得了
        /// </summary>
        Query = 4,

        /// <summary>
        /// 未知的操作类型
        /// </summary>
        UnKnown = -1
    }

}

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    /// <summary>
    /// Only constants; the private constructor blocks instances.
    /// </summary>
    public class SortConstDef
    {
        /// <summary>
        /// 存放需要排序数据的数据表的表名称
        /// </summary>
        public const string DTab_Data = "UIPData";

        /// <summary>
        /// 存放排序结果的对应关系表的表名
        /// </summary>
        public const string DTab_Map = "RowKeyMap";

        /// <summary>
        /// 数据行的原始行号
        /// </summary>
        public const string DCol_DataRowNo = "DataRowNo";

        /// <summary>
        /// 数据行的排序关键字
        /// </summary>
        public const string DCol_SortedKeyValue = "SortedKeyValue";

        /// <summary>
        /// 排序后数据的行号
        /// </summary>
        public const string DCol_SortedRowNo = "SortedRowNo";

        /// <summary>
        /// 排序后的数据关键值的前缀
        /// </summary>
        public const string SortedKeyValuePrefix = "WelnorenSortedKeyValue";
        
        /// <summary>
        /// Prevents instances.
        /// </summary>
        private SortConstDef() 
        {
        }
    }
}

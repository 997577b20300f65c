namespace SelsaRo.U8.BO.BO
{
    /// <summary>
    /// 单据常量类型定义，目前用于定义标准BOM更新版本号时版本号的增量
    /// </summary>
    public class ConstDef
    {
        /// <summary>
        /// 标准BOM版本号增量
        /// </summary>
        public const int NewStandardBomVersionIncrement = 10;

        /// <summary>
        /// 构造
        /// </summary>
        private ConstDef() { }
    }
}

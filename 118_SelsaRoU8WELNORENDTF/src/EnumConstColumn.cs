/*
 * Special column kinds numbered 0 to 2: RowNo, PrimaryKey, ForeignKey.
 */
namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 必须是从0开始：之后数会用到
    /// </summary>
    internal enum EnumConstColumn
    {
        RowNo = 0,
        PrimaryKey = 1,
        ForeignKey = 2
    }

}

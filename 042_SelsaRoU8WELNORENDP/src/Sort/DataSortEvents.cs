using SelsaRo.U8.Framework.ContextSrv;

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    /// <summary>
    /// Manager发送排序结果集前，如果有BE，业务视图先要进行后处理（通过Sort Map）
    /// 用来排序后处理的委托
    /// </summary>
    /// <param name="dpInstance"></param>
    /// <param name="sortMap"></param>
    public delegate void AfterDataSorted(DPObject dpInstance, SortDataMaper sortMap);

}

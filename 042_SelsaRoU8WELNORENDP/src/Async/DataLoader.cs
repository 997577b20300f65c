/*
 * Declares an empty public class that has only a parameterless constructor; it keeps no state and
 * loads no data itself.
 */
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.UIPRecorder;
using System.Security;
using SelsaRo.U8.Framework.AssemblyAssist;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.WELNOREN.DP.Async
{
    /// <summary>
    /// 提供异步方式的数据读取功能
    /// </summary>
    public class DataLoader
    {
        public DataLoader()
        {
        }
    }
}

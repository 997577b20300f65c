using SelsaRo.U8.Framework.Log;

namespace SelsaRo.U8.Framework.InvokeService
{
    /// <summary>A service that hands out its log.</summary>
    public interface IU8Log
    {
        U8Log log { get; }
    }
}

/*
 * String constants naming the query directions upper, lower and all.
 */
namespace SelsaRo.U8.EX.Common.UniQuery
{
    public sealed class UniQueryType
    {
        public const string Upper = "upper";
        public const string Lower = "lower";
        public const string All = "all";        
    }
}

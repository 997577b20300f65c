/*
 * Holds string constants for the proxy classes. UIPXmlDetailPrefix is the prefix PropertyProxyBase
 * puts on keys when detail-row output is asked for.
 */
namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
    internal class ConstDef
    {
        public const string ModuleName = "DP";
        /// <summary>
        /// 空XML字符串
        /// </summary>
        public const string UIPSchema_NullXml = "Null";
        /// <summary>
        /// 单据的详细行打印模式前缀
        /// </summary>
        public const string UIPXmlDetailPrefix = "D";   

        /// <summary>
        /// The private constructor keeps the class from being instantiated. It is used only for its
        /// constants.
        /// </summary>
        private ConstDef()
        {
        }
    }  
}

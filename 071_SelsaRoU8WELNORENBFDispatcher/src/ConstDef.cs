namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    /// <summary>
    /// Shared string constants for this assembly. It is never instantiated because the constructor
    /// is private.
    /// </summary>
    internal class ConstDef
    {
        /// <summary>
        /// 下划线
        /// </summary>
        public const string UNDERLINE_DELIMITER = "_";

        /// <summary>
        /// 逗号
        /// </summary>
        public const string COMMA_DELIMITER = ",";

        /// <summary>
        /// 句点符"."
        /// </summary>
        public const string DOT_DELIMITER = ".";

        #region Remoting定义的参数
        /// <summary>
        /// Remoting服务器
        /// </summary>
        public const string Remoting_Server = "Server"; 
        /// <summary>
        /// Remoting客户端
        /// </summary>
        public const string Remoting_Client = "Client";
        /// <summary>
        /// 操作名称名称
        /// </summary>
        public const string Remoting_ActionName = "ActionName";
        /// <summary>
        /// 运行端口
        /// </summary>
        public const string Remoting_RunPort = "RunPort";
        /// <summary>
        /// 调用信息
        /// </summary>
        public const string Remoting_InvokeInfo = "InvokeInfo";
        /// <summary>
        /// U8M应用程序运行端口(WebService、Remoting、WasService)
        /// </summary>
        public const string Remoting_WELNOREN_RunPort = "WELNOREN_RunPort";
        /// <summary>
        /// U8M应用程序时区
        /// </summary>
        public const string Remoting_WELNOREN_TimeZone = "WELNOREN_TimeZone";
        /// <summary>
        /// U8M应用程序登录信息
        /// </summary>
        public const string Remoting_WELNOREN_U8LoginInfo = "WELNOREN_U8LoginInfo";
        #endregion

        /// <summary>
        /// A private constructor stops instances from being created; the class only holds
        /// constants.
        /// </summary>
        private ConstDef() { }
    }
}

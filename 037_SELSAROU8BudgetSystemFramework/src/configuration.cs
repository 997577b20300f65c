namespace SELSARO.U8.Budget.SystemFramework
{
    /// <summary>
    /// 运行参数
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// 最大内存数
        /// </summary>
        public static int MaxMemory
        {
            // Always returns 1024. As a property it is read at run time, unlike the const timeouts
            // below, which compile into calling code.
            get { return 1024; }
        }

        /// <summary>
        /// 长延时脚本执行时间， 60 * 60 = 3600
        /// </summary>
        public const int ScriptTimeoutLong = 60 * 60;
        /// <summary>
        /// 中延时脚本执行时间， 20 * 60 = 1200 
        /// </summary>
        public const int ScriptTimeoutMid = 20 * 60;
        /// <summary>
        /// 短延时脚本执行时间， 5 * 60 = 300
        /// </summary>
        public const int ScriptTimeoutShort = 5 * 60;
        /// <summary>
        /// 长延时命令执行时间， 60 * 60 = 3600
        /// </summary>
        public const int SqlCommandTimeOutLong = 60 * 60;
        /// <summary>
        /// 中延时命令执行时间， 20 * 60 = 1200
        /// </summary>
        public const int SqlCommandTimeOutMid = 20 * 60;
        /// <summary>
        /// 短延时命令执行时间， 3 * 60 = 180
        /// </summary>
        public const int SqlCommandTimeOutShort = 3 * 60;

        /// <summary>
        /// 系统代码
        /// </summary>
        public const string SysID = "BM";

        /// <summary>
        /// 代码分隔符
        /// </summary>
        public const string CodeSeparatorChar = "'";
        /// <summary>
        /// Two characters despite the Char name, so it cannot be used as a single-char separator.
        /// </summary>
        public const string CodeSeparatorChar1 = "<>";
    }
}

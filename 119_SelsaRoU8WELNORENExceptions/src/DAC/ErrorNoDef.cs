/*
 * Holds integer error numbers as public constants in a class that cannot be instantiated, so
 * exception code can name each failure case instead of using a bare literal.
 */
namespace SelsaRo.U8.WELNOREN.Exceptions.DAC
{
    /// <summary>
    /// 业务对象层错误信息定义表。
    /// 表代号范围：[ 101920 - 101999 ]
    /// </summary>
    public sealed class ErrorNoDef
    {
        /// <summary>
        /// Every value is negative and shares the -10192 prefix, and the last two digits tell the
        /// cases apart.
        /// </summary>
        public const int ErrorNo_U8MDACException = -1019200;
        public const int ErrorNo_U8MDACCmdExecuteException = -1019201;
        public const int ErrorNo_U8MDACCmdPrepareException = -1019202;
        public const int ErrorNo_U8MDACCmdCreateException = -1019203;
        public const int ErrorNo_U8MDACSqlCmdLoadException = -1019204;
        public const int ErrorNo_U8MDACAssemblyLoadException = -1019205;
        public const int ErrorNo_U8MDACConfigurationException = -1019206;
        /// <summary>
        /// The numbering skips -1019207 to -1019209, so the connection-related values start at
        /// -1019210.
        /// </summary>
        public const int ErrorNo_U8MDACConnectionException = -1019210;
        public const int ErrorNo_U8MDACConnectionCanBeResumedException = -1019211;

        /// <summary>
        /// The concurrency values continue directly after the connection values.
        /// </summary>
        public const int ErrorNo_U8MDBConcurrentException = -1019212;
        public const int ErrorNo_WELNORENConcurrentRefException = -1019213;
        public const int ErrorNo_WELNORENConcurrentLockException = -1019214;

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorNoDef"/> class.
        /// </summary>
        private ErrorNoDef()
        {

        }
    }
}

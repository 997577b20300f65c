/*
 * Holds the internal error numbers for the exception classes, all negative values inside the range
 * the region names. Each U8MDACException subclass passes its own constant to the base constructor.
 */
namespace SelsaRo.U8.WELNOREN.Exceptions
{
	/// <summary>
	/// ErrorNoDef 的摘要说明。
	/// </summary>
	internal sealed class ErrorNoDef
	{
        #region Error No Start from -1019200 - -1019300
        internal const int ErrorNo_U8MDACException = -1019200;
        internal const int ErrorNo_U8MDACCmdExecuteException = -1019201;
        internal const int ErrorNo_U8MDACCmdPrepareException = -1019202;
        internal const int ErrorNo_U8MDACCmdCreateException = -1019203;
        internal const int ErrorNo_U8MDACSqlCmdLoadException = -1019204;
        internal const int ErrorNo_U8MDACAssemblyLoadException = -1019205;
        internal const int ErrorNo_U8MDACConfigurationException = -1019206;
        
        /// <summary>
        /// Connection and concurrency numbers continue from -1019210, so -1019207 to -1019209 are
        /// not assigned here.
        /// </summary>
        internal const int ErrorNo_U8MDACConnectionException = -1019210;
        internal const int ErrorNo_U8MDACConnectionCanBeResumedException = -1019211;

        internal const int ErrorNo_U8MDBConcurrentException = -1019212;
        internal const int ErrorNo_WELNORENConcurrentRefException = -1019213;
        internal const int ErrorNo_WELNORENConcurrentLockException = -1019214;

        internal const int ErrorNo_WELNORENReferenceBENotExistException = -1019220;
        

        #endregion Error No Start from -1019200 - -1019300
		/// <summary>
		/// The private constructor keeps the class a pure holder of constants.
		/// </summary>
		private ErrorNoDef()
		{
		}
	
	}
}

namespace SELSARO.U8.Budget.SystemFramework
{
    /// <summary>
    /// 预算反馈异常
    /// </summary>
    public class NoCaliberTypeException : AppException
    {
        /// <summary>
        /// 预算反馈异常
        /// </summary>
		public NoCaliberTypeException(string resCode, params string[] parameters)
			: base(resCode,parameters) 
		{
		}

        /// <summary>
        /// 预算反馈异常
        /// </summary>
		public NoCaliberTypeException(string errMsg, int errorNumber)
			: base(errMsg, errorNumber)

		{
		}		
    }

    /// <summary>
    /// 预算反馈异常
    /// </summary>
    public class NoCaliberItemException : AppException
    {
        /// <summary>
        /// 预算反馈异常
        /// </summary>
		public NoCaliberItemException(string resCode, params string[] parameters)
			: base(resCode,parameters) 
		{
		}

        /// <summary>
        /// 预算反馈异常
        /// </summary>
		public NoCaliberItemException(string errMsg, int errorNumber)
			: base(errMsg, errorNumber)

		{
		}		
    }

}

namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// SqlCommandTimeOut 的摘要说明。
	/// </summary>
	public enum SqlCommandTimeOut
	{
		/// <summary>
		/// Timeouts in seconds: one hour, twenty minutes and three minutes.
		/// </summary>
		Long = 3600,
		Mid = 1200,
		Short = 180,
	}
}

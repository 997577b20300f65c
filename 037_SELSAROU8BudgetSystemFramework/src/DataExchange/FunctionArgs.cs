namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
	/// <summary>
	/// FunctionArgs 的摘要说明。
	/// </summary>
	public class FunctionArgs
	{
		public FunctionArgs()
		{
		}
	}
}

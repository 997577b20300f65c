/*
 * Exception for calculation errors, passing its message and number to AppException.
 */
namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// 计算异常
	/// </summary>
	public class CalcException:AppException
	{
		public CalcException(string errMsg,int errorNumber)
			: base(errMsg, errorNumber) { }
	}
}

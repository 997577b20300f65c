namespace SelsaRo.U8.CustomVoucher.RuleInterface.Exception
{
	/// <summary>A voucher rule refused a value, or could not be run.</summary>
	public class RuleException : System.ApplicationException
	{
		public RuleException(string message) : base(message)
		{
		}
	}
}

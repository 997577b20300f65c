namespace SelsaRo.U8.CustomVoucher
{
	/// <summary>
	/// The decimals a voucher column is shown with: each names an entry of the account's
	/// precision settings (number: always 2).
	/// </summary>
	public enum PrecisionType
	{
		None,
		cfNumberOfPrecision,
		cfQuantityOfPrecision,
		cfCostOfPrecision,
		cfRoundingOfPrecision,
		cfQualityOfPrecision,
		cfPieceNumOfPrecision,
		cfExchangeRateOfPrecision,
		cfExchangeOfPrecision,
		cfBillPriceOfPrecision
	}
}

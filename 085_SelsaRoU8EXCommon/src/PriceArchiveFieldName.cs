/*
 * Holds the column name for a price archive's valid-date field.
 */
namespace SelsaRo.U8.EX.Common
{
	/// <summary>
	/// 价格信息字段名称
	/// </summary>
	public class PriceArchiveFieldName
	{
		public const string dValidDate = "dvaliddate";
		public PriceArchiveFieldName()
		{
			
		}
	}
}

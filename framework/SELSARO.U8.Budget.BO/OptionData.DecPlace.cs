// Member of the budget option entity (part 096, SELSARO.U8.Budget.BO) that the list rules call and the
// part does not hold; written from that caller and compiled into the part.
namespace SELSARO.U8.Budget.BO
{
	public partial class OptionData
	{
		/// <summary>
		/// 小数位选项(5、6、7)对应的金额单位键：与 BGEnum.MoneyUnit 的值相同
		/// </summary>
		public enum DecPlacePriority
		{
			Integration = 0,
			CtrlRule = 1,
			Party = 2
		}
	}
}

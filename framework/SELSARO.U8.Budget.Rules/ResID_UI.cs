// Messages of the budget rules (type of part 098, SELSARO.U8.Budget.Rules, missing
// from the part; written from its caller in the formula rules, which throws it as the message).
namespace SELSARO.U8.Budget.Rules
{
	internal static class ResID_UI
	{
		public const string MsgCanNotRetriveSOAP = "无法连接U8取数服务";
	}
}

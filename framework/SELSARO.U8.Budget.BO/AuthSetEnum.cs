// Kinds of data permission that an authorization relation grants (type of SELSARO.U8.Budget.BO,
// missing from part 096; written from its callers in the authorization rules, which pass them as int).
namespace SELSARO.U8.Budget.BO
{
	public static class AuthSetEnum
	{
		/// <summary>预算控制权限</summary>
		public const int ControlAuth = 1;
		/// <summary>预算项目权限</summary>
		public const int ItemAuth = 2;
		/// <summary>控制口径编码权限</summary>
		public const int ControlCodeAuth = 3;
	}
}

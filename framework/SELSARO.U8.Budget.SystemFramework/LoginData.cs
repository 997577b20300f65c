// The part of the partial class LoginData (part 037) that the repo lacks, written from its callers.
namespace SELSARO.U8.Budget.SystemFramework
{
	public partial class LoginData
	{
		/// <summary>
		/// U8登录的COM对象，交给需要它的COM组件
		/// </summary>
		public object LoginObject
		{
			get { return mU8Login; }
		}

		/// <summary>
		/// 操作员在本账套本年度有管理员权限
		/// </summary>
		public bool IsAdmin
		{
			get { return CheckAuth("Admin"); }
		}
	}
}

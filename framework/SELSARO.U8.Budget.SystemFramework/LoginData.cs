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

		/// <summary>
		/// 许可是否含集团版加密(可控制 accountCount 个账套)；没有时原因在 TaskErrDescript
		/// </summary>
		public bool GetHasGroupEncrypt(string subId, short accountCount)
		{
			SelsaRo.U8.Framework.SecurityCommon.ModuleAuth moduleAuth
				= new SelsaRo.U8.Framework.SecurityCommon.ModuleAuth(GetProductContext().calledContext);
			bool b = moduleAuth.HasGroupEncrypt(subId, accountCount);
			mTaskErrDescript = b ? "" : moduleAuth.ErrDescript;
			return b;
		}
	}
}

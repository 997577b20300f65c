// The data permission of the signed-in user (class of SELSARO.U8.Budget.Common, missing from part 053;
// written from its caller in the regulate rules): the row condition that the sign-in system's row
// permission service gives the user for an archive.
using SELSARO.U8.Budget.SystemFramework;
using U8RowAuthsvr;

namespace SELSARO.U8.Budget.Common
{
	public class Power
	{
		private readonly LoginData mLogin;

		public Power(LoginData login)
		{
			mLogin = login;
		}

		/// <summary>
		/// 用户对档案(如 department)的数据权限条件："" 不受限，"1=2" 取不到权限
		/// </summary>
		public string GetAuthString(string archive)
		{
			clsRowAuthClass rowAuth = new clsRowAuthClass();
			if (!rowAuth.Init(mLogin.UfDbName, mLogin.UserID, true, "BM"))
				return "1=2";
			return rowAuth.GetAuthStringEx(archive, "", "BM");
		}
	}
}

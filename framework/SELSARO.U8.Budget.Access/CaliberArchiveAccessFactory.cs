// Part of the budget data-access layer (see AccessBase.cs).
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// 取口径档案的取值方式；口径档案都定义在自定义档案里
	/// </summary>
	public class CaliberArchiveAccessFactory : AccessBase
	{
		public CaliberArchiveAccessFactory(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public ICaliberArchiveAccess GetCaliberAccessInstance(string caliberKey)
		{
			// Every caliber archive is a custom archive, so one CustomArchiveAccess sharing this
			// object's login and transaction serves any key.
			CustomArchiveAccess access = new CustomArchiveAccess(LoginInfo, Transaction);
			// The result is null when the key is not a defined custom archive, so callers must
			// check it before use.
			return access.ContainArchive(caliberKey) ? access : null;
		}

		public ArchiveCollection GetArchives()
		{
			// Lists every custom archive, which is the full set of caliber archives.
			return new CustomArchiveAccess(LoginInfo, Transaction).GetArchives();
		}
	}
}

using System.Data;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 自助权限: what an employee may keep in self-service, as the self-service column arrangement (hr_mc_ColumnArrange)
	/// sets it: the archive tables the employee maintains, and the items of the personnel archive open to the employee.
	/// </summary>
	public class PsnInfoAuth : EntityBiz
	{
		public bool HasTableAuth(string table)
		{
			return Query("SELECT cItemCode FROM hr_mc_ColumnArrange WHERE cTableCode = @p0", table).Rows.Count > 0;
		}

		/// <summary>The items of hr_hi_person open to the employee (first column: the item code).</summary>
		public DataTable GetItemAuth()
		{
			return Query("SELECT cItemCode FROM hr_mc_ColumnArrange WHERE cTableCode = @p0 ORDER BY iOrder", "hr_hi_person");
		}
	}
}

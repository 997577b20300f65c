// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// 一种口径档案的取值方式：档案定义、成员及其列数据
	/// </summary>
	public interface ICaliberArchiveAccess
	{
		Archive GetArchive(string key);

		bool ContainArchive(string key);

		/// <summary>
		/// 成员是否都还存在；不存在的放进 notExists
		/// </summary>
		bool ContainCaliberItems(string key, CaliberItemCollection items, ref CaliberItemCollection notExists);

		ArchiveColumnCollection GetArchiveColumns(string caliberKey);

		ArchiveColumnData GetCaliberArchiveColumnData(string caliberKey, CaliberItemCollection items, ArrayList columnNames);

		CaliberItem GetCaliberItem(string caliberKey, string caliberCode);

		CaliberItemCollection GetCaliberItems(string caliberKey);

		/// <summary>
		/// 这些成员的编码与名称
		/// </summary>
		CaliberItemCollection GetCaliberItems(string caliberKey, CaliberItemCollection items);
	}
}

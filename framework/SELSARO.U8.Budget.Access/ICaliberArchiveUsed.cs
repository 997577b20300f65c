// Part of the budget data-access layer (see AccessBase.cs).
using System.Collections;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// 引用口径档案的数据：删除或改动档案、档案成员前逐一检查
	/// </summary>
	public interface ICaliberArchiveUsed
	{
		/// <summary>
		/// 档案(关键字、名称)是否被本类数据引用
		/// </summary>
		bool IsArchiveUsed(string key, string name);

		/// <summary>
		/// 档案的这些成员是否被本类数据引用
		/// </summary>
		bool IsArchiveItemsUsed(string key, ArrayList itemCodes);

		/// <summary>
		/// 上次检查发现引用时的提示
		/// </summary>
		string GetErrorMessage();
	}
}

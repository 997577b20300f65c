/*
 * Declares one method that takes an ArrayList and returns a StringDictionary; implementers decide
 * what the entries mean.
 */
using System.Collections;
using System.Collections.Specialized;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 提供判断一些基础档案是否被使用的方法
	/// </summary>
	public interface CodeUsers
	{
        StringDictionary IsUsed(ArrayList arrayList);
	}
}

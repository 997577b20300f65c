/*
 * Contract that fills a caller's Hashtable with numeric sign or range rules for a given code.
 */
using System.Collections;

namespace SelsaRo.U8.IM.Server.Rule.Interfaces
{
	/// <summary>
	/// 非零项验证接口
	/// </summary>
	public interface ISetZeroCheckFields
	{
		void SetZeroCheckFields(string code,Hashtable zeroCheckFields);
	}
}

/*
 * Contract that fills a caller's Hashtable with required fields for a given code.
 */
using System.Collections;

namespace SelsaRo.U8.IM.Server.Rule.Interfaces
{
	public interface ISetNullCheckFields
	{
		void SetNullCheckFields(string code,Hashtable nullCheckFields);
	}
}

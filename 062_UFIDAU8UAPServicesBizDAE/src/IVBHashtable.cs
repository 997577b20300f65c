/*
 * Hashtable-style contract with a read-write indexer by key. Keys and Values come back as
 * VBArrayList so COM callers can walk them, and membership can be tested by key or by value.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE
{
	#region Interface IVBHashtable

	/// <summary>
	/// VB和C#之间Hashtable不互通，封装一层，供COM调用
	/// </summary>
	[Guid("224C6278-F82B-40ca-BA6A-AB4D721AA06E")]
	public interface IVBHashtable
	{
		object this [object key]{get;set;}
		int Count {get;}
		VBArrayList Keys {get;}
		VBArrayList Values {get;}
		void Add(object key, object val);
		void Remove(object key);
		void Clear();
		bool Contains(object key);
		bool ContainsKey(object key);
		bool ContainsValue(object val);
	}

	#endregion Interface IVBHashtable
}

/*
 * COM-exposed list contract in the shape of ArrayList: a get-only indexer, a count, and add,
 * insert, remove, clear and contains, with InertRange as the range form of Insert.
 */
using System;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE
{
	#region Interface IVBArrayList

	[Guid("C3B09D4C-2516-47ec-935C-91D2750F94EF")]
	public interface IVBArrayList
	{
		object this[int index] { get;}
		int Count {get;}
		void Add(object obj);
		void AddRange(object[] objs);
		void Insert(int index, object obj);
		void InertRange(int index, object[] objs);
		void Remove(object obj);
		void RemoveAt(int index);
		void Clear();
		
			bool Contains(object obj);
	}

	#endregion Interface IVBArrayList
}

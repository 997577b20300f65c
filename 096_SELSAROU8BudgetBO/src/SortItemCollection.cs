/*
 * Holds SortItem objects in an insertion-ordered list, used by enumeration and the integer
 * indexer. It also keeps them in a hashtable keyed by Code, used by Contain and by the string
 * indexer, which returns null for an unknown code.
 */
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 由科目或指标组成的集合
	/// </summary>
	public class SortItemCollection
	{
		private Hashtable ht = new Hashtable();
		private ArrayList list = new ArrayList();
		public SortItemCollection()
		{
		}
		public void Add(SortItem item)
		{
			list.Add(item);
			ht.Add(item.Code,item);
		}
		public void Clear()
		{
			list.Clear();
			ht.Clear();
		}
		public bool Contain(string code)
		{
			return ht.ContainsKey(code);
		}
		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}

		public SortItem this[int index]
		{
			get
			{
				return (SortItem)list[index];
			}
		}
		public SortItem this[string code]
		{
			get
			{
				return (SortItem)ht[code];
			}
		}

	}
}

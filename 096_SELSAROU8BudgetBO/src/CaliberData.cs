/*
 * Maps each caliber key to its own CaliberItemCollection, which Add creates empty; enumeration
 * yields only the keys, and the indexer returns null for a key never added.
 */
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 维度数据
	/// </summary>
	public class CaliberData
	{
		private Hashtable htCaliberItems = new Hashtable();
		public CaliberData()
		{
		}
		public IEnumerator GetEnumerator()
		{
			return htCaliberItems.Keys.GetEnumerator();
		}
		public void Add(string caliberKey)
		{
			htCaliberItems.Add(caliberKey,new CaliberItemCollection());
		}
		public bool Contain(string caliberKey)
		{
			return htCaliberItems.ContainsKey(caliberKey);
		}
		public CaliberItemCollection this[string caliberKey]
		{
			get
			{
				return (CaliberItemCollection)htCaliberItems[caliberKey];
			}
		}
		public void Clear()
		{
			htCaliberItems.Clear();
		}

	}
}

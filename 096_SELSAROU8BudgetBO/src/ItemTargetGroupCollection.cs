/*
 * Stores each ItemTargetGroup twice: in a hashtable keyed by HashKey for lookup by codes, and in a
 * list for ordered and index access. Add and Clear update both stores.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for ItemTargetGroup.
	/// </summary>
	public class ItemTargetGroupCollection
	{
		private System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
		private System.Collections.ArrayList  list = new System.Collections.ArrayList();

		public ItemTargetGroupCollection()
		{

		}

		public void Clear()
		{
			hashtable.Clear();
			list.Clear();
		}

		public void Add(ItemTargetGroup obj)
		{
			// Hashtable.Add throws on a duplicate key before the list is changed, so the two
			// stores stay in step.
			hashtable.Add(obj.HashKey,obj);
			list.Add(obj);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}

		public bool Contain(string itemCode,string targetGroup)
		{
			// Builds the same item'targetGroup key as HashKey.
			return hashtable.ContainsKey(itemCode+"'"+targetGroup);
		}

		public ItemTargetGroup GetItemTargetGroup(string itemCode,string targetGroup)
		{
			// Returns null when no entry has this key.
			return (ItemTargetGroup)hashtable[itemCode+"'"+targetGroup];
		}

		public ItemTargetGroup this[int index]
		{
			get
			{
				return (ItemTargetGroup)list[index];
			}
		}

		public ItemTargetGroup this[string hashKey]
		{
			get
			{
				// Expects the full joined key, as HashKey produces it.
				return (ItemTargetGroup)hashtable[hashKey];
			}
		}

		public int Count
		{
			get{return list.Count;}
		}
	}

}

/*
 * Holds ItemTarget objects in an ordered list and, kept in step with it, a hashtable keyed by each
 * object's HashKey. Lookups by item and target code build the key as item code, comma, target
 * code, so they find only entries whose HashKey has that form. The index methods and the code
 * properties build a new hashtable or list from the list on every call. Each one is keyed on some
 * combination of item code, target code and period type, for callers checking whether a code is
 * already in use.
 */
using System;
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for ItemTargetCollection.
	/// </summary>
	public class ItemTargetCollection
	{
		private ArrayList itemTargets = new ArrayList();
		private Hashtable indexedItemTargets = new Hashtable();

		public ItemTargetCollection()
		{
		}

		public void Clear()
		{
			itemTargets.Clear();
			indexedItemTargets.Clear();
		}

		public void Add(ItemTarget obj)
		{
			itemTargets.Add(obj);
			// The list is updated before the table, and a HashKey already present makes the table
			// add throw ArgumentException.
			indexedItemTargets.Add(obj.HashKey,obj);
		}

		public void Remove(ItemTarget obj)
		{
			// The list removes the first entry equal to obj; the table removes the entry under
			// obj's HashKey.
			itemTargets.Remove(obj);
			indexedItemTargets.Remove(obj.HashKey);
		}
	
		public IEnumerator GetEnumerator()
		{
			return itemTargets.GetEnumerator();
		}

		public int Count{
			get{
				return itemTargets.Count;
			}
		}

		public ItemTarget this[int index]{
			get{
				return (ItemTarget)itemTargets[index];
			}
		}
		public ItemTarget GetItemTarget(string itemCode,string targetCode)
		{
			// Returns null when no entry has that key.
			return (ItemTarget)indexedItemTargets[itemCode + "," + targetCode];
		}
		public bool Contain(string itemCode,string targetCode)
		{
			return indexedItemTargets.ContainsKey(itemCode + "," + targetCode);
		}

		/// <summary>
		/// 科研项目所在科目的HashTable，检查科目全局使用时，使用此数据结构可以简化代码，提高性能
		/// </summary>
		/// <returns></returns>
		public Hashtable GetItemTargetIndex()
		{
			// Returns the collection's own table, not a copy, so changes made through it bypass
			// the list.
			return indexedItemTargets;
		}
		/// <summary>
		/// Key：科目代码和预算期间类型的组合，用于判断科目是否已被指标全局使用。
		/// </summary>
		/// <returns></returns>
		public Hashtable GetItemPeriodIndex()
		{
			Hashtable htItemPeriod = new Hashtable();
			string key;
			foreach (ItemTarget itemTarget in itemTargets)
			{
				// The key joins the item code and the period type, as a 16-bit number, with an
				// apostrophe; item code 101 with a period type whose value is 2 gives 101'2.
				key = itemTarget.ItemCode + "'" + Convert.ToInt16(itemTarget.PeriodType);
				// Several targets under one item and period type yield a single key. The stored
				// value is always true, because only the presence of the key matters.
				if (!htItemPeriod.ContainsKey(key))
					htItemPeriod.Add(key,true);
			}
			return htItemPeriod;
		}
		/// <summary>
		/// Key：指标代码和预算期间类型的组合，用于判断指标是否已被指标全局使用。
		/// </summary>
		/// <returns></returns>
		public Hashtable GetTargetPeriodIndex()
		{
			Hashtable htTargetPeriod = new Hashtable();
			string key;
			foreach (ItemTarget itemTarget in itemTargets)
			{
				key = itemTarget.TargetCode + "'" + Convert.ToInt16(itemTarget.PeriodType);
				if (!htTargetPeriod.ContainsKey(key))
					htTargetPeriod.Add(key,true);
			}
			return htTargetPeriod;
		}
		/// <summary>
		/// Key：科目代码、指标代码和预算期间类型的组合，用于判断(科目，指标)组合是否已被指标全局使用。
		/// </summary>
		/// <returns></returns>
		public Hashtable GetItemTargetPeriodIndex()
		{
			Hashtable htItemTargetPeriod = new Hashtable();
			string key;
			foreach (ItemTarget itemTarget in itemTargets)
			{
				// Unlike the two methods above, there is no ContainsKey check here. Two entries
				// with the same item code, target code and period type therefore make Add throw
				// ArgumentException.
				key = itemTarget.ItemCode + "'" +  itemTarget.TargetCode + "'" + Convert.ToInt16(itemTarget.PeriodType);
				htItemTargetPeriod.Add(key,true);
			}
			return htItemTargetPeriod;
		}

		/// <summary>
		/// 改集合中含有的科目代码
		/// </summary>
		public ArrayList ItemCodes
		{
			get
			{
				// The hashtable removes repeated item codes. The resulting list follows hashtable
				// order, not the order in which items were added, and a new list is built on every
				// read.
				Hashtable ht = new Hashtable();
				foreach (ItemTarget itemTarget in itemTargets)
				{
					if (!ht.ContainsKey(itemTarget.ItemCode))
						ht.Add(itemTarget.ItemCode,true);
				}
				ArrayList arrylst = new ArrayList();
				foreach (string itemCode in ht.Keys)
				{
					arrylst.Add(itemCode);
				}
				return arrylst;
			}
		}
		/// <summary>
		/// 该集合中含有的指标代码
		/// </summary>
		public ArrayList TargetCodes
		{
			get
			{
				// Works like ItemCodes, but collects target codes.
				Hashtable ht = new Hashtable();
				foreach (ItemTarget itemTarget in itemTargets)
				{
					if (!ht.ContainsKey(itemTarget.TargetCode))
						ht.Add(itemTarget.TargetCode,true);
				}
				ArrayList arrylst = new ArrayList();
				foreach (string targetCode in ht.Keys)
				{
					arrylst.Add(targetCode);
				}
				return arrylst;
			}
		}
		/// <summary>
		/// 该集合中含有的指标组
		/// </summary>
		public ItemTargetGroupCollection ItemTargetGroups
		{
			get
			{
				ItemTargetGroupCollection groups = new ItemTargetGroupCollection();
				string targetGroup;
				ItemTargetGroup group;
				foreach (ItemTarget itemTarget in this)
				{
					// The group is the last three characters of the target code, so T01005 gives
					// 005. A target code shorter than three characters makes Substring throw
					// ArgumentOutOfRangeException.
					targetGroup = itemTarget.TargetCode.Substring(itemTarget.TargetCode.Length - 3,3);
					// Only the first target met for each item and group creates a group, so that
					// target's IsInputPoint and PeriodType decide the group's values.
					if (!groups.Contain(itemTarget.ItemCode,targetGroup))
					{
						group = new ItemTargetGroup();
						group.ItemCode = itemTarget.ItemCode;
						group.TargetGroup = targetGroup;
						group.IsInput = itemTarget.IsInputPoint;
						group.PeriodType = itemTarget.PeriodType;
						groups.Add(group);
					}
				}
				return groups;
			}
		}
	}

}

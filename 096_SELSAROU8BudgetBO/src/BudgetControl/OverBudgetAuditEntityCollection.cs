/*
 * Keeps OverBudgetAuditEntity objects keyed by cFOBAID in the DictionaryBase store and also in a
 * list that keeps insertion order. Add, Remove, Clear and the indexer setter update both stores.
 * Enumeration walks the list, so entities come back in the order they were added.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;


namespace SELSARO.U8.Budget.BO.BudgetControl
{
	[Serializable()]
	public class OverBudgetAuditEntityCollection:DictionaryBase
	{
		private ArrayList mValues;
		public OverBudgetAuditEntityCollection()
		{
		}

		public void Add(OverBudgetAuditEntity obj)
		{
			// A duplicate cFOBAID makes Dictionary.Add throw before the list is touched, so the
			// list gets no stray entry.
			Dictionary.Add(obj.cFOBAID,obj);
			Values.Add(obj);
		}
 
		public ArrayList Values
		{
			get
			{
				if(mValues == null)
				{
					mValues = new ArrayList();
				} 
				return mValues;
			}
		}

		public ICollection Keys
		{
			get{return   Dictionary.Keys; }
		}

		public void Remove(string accountid)
		{
			// The entity is fetched before its key is removed; for an unknown key the lookup gives
			// null and both removals do nothing.
			Values.Remove((OverBudgetAuditEntity)Dictionary[accountid]);
			Dictionary.Remove(accountid);
		}

		public void Clear()
		{
			Dictionary.Clear();
			Values.Clear();
		}

		public bool Contains(string accountid)
		{ 
			return Dictionary.Contains(accountid);
		}

		public OverBudgetAuditEntity this[string accountid]
		{
			get{return (OverBudgetAuditEntity)Dictionary[accountid];}
			// The setter replaces an existing entity in place in the ordered list, or appends a new one.
			set
			{
				int i = Dictionary.Contains(accountid) ? Values.IndexOf(Dictionary[accountid]) : -1;
				Dictionary[accountid] = value;
				if(i >= 0) Values[i] = value; else Values.Add(value);
			}
		}


		public int Count
		{
			get{return Dictionary.Count;}
		}

		public IEnumerator GetEnumerator()
		{
			return Values.GetEnumerator();
		}
	}
}

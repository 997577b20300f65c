/*
 * Keeps FormCaliber objects in insertion order in a list and also indexes them by CaliberKey in a
 * hashtable, so they can be reached by position or by key.
 */
namespace SELSARO.U8.Budget.BO
{
	using System.Collections;
	
	public class FormCaliberCollection
	{
		private ArrayList calibers = new ArrayList();
		private Hashtable ht = new Hashtable();

		public FormCaliberCollection()
		{
		}
		
		#region 属性

		public FormCaliber this[string caliberKey]
		{
			get
			{
				if (ContainsCaliberKey(caliberKey))
				{
					return (FormCaliber)ht[caliberKey];
				}
				else
				{
					return null;
				}
			}
			
		}

		public FormCaliber this[int index]
		{
			get
			{
				return (FormCaliber)calibers[index];
			}
		}
		#endregion
		
		#region 方法
		public void Add(FormCaliber obj)
		{
			calibers.Add(obj);
			
			// Objects with a null key stay only in the list; for a repeated key the hashtable
			// keeps the first object added.
			if (obj.CaliberKey != null)
			{
				if (!ht.Contains(obj.CaliberKey))
				{
					ht.Add(obj.CaliberKey,obj);
				}
			}
		}
		public bool ContainsCaliberKey(string caliberKey)
		{
			// Scans the list using string equality rather than asking the hashtable.
			for (int i= 0 ;i<calibers.Count;i++)
			{
				if (((FormCaliber)calibers[i]).CaliberKey == caliberKey)
				{
					return true;
				}
			}
			return false;
		}

		public bool Contains(FormCaliber obj)
		{
			return calibers.Contains(obj);
		}

		public int Count
		{
			get
			{
				return calibers.Count;
			}
		}
		public void Add(FormCaliberCollection objs)
		{
			foreach(FormCaliber obj in objs)
			{
				Add(obj);
			}
		}

		public void ClearAll()
		{
			// Both stores are emptied so the key index never points at removed objects.
			calibers.RemoveRange(0,calibers.Count);
			ht.Clear();
		}
		
		public IEnumerator GetEnumerator()
		{
			return calibers.GetEnumerator();

		}

		#endregion

		
		

	}
}

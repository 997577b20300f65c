/*
 * Keeps target columns in insertion order in a list and by Code in a hash table, so they can be
 * looked up by position or by code.
 */
using System.Collections;


namespace SELSARO.U8.Budget.BO
{
	public class TargetColumnCollection
	{
		private Hashtable hashItems = new Hashtable();
		private ArrayList items = new ArrayList();

		public TargetColumnCollection()
		{
		}

		public void Add(TargetColumn obj)
		{
			// Hashtable.Add throws on a duplicate or null Code before the list is touched, which
			// keeps the two stores in step.
			hashItems.Add(obj.Code,obj);
			items.Add(obj);
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public int Count
		{	
			get{ return items.Count;}
		}

		public TargetColumn this[int index]
		{	
			get{ return (TargetColumn)items[index];}
		}

		public TargetColumn this[string code]
		{	
			get{ return (TargetColumn)hashItems[code];}
		}



		public bool ContainsTargetColumn(string code)
		{
			for (int i=0;i<items.Count ; i++)
			{
				if(((TargetColumn)items[i]).Code==code)
				{
					return true;
				}			
			}
			
			return false;
		}	
	}
}

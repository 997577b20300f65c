using System;
using System.Collections;
using System.ComponentModel;

namespace UFIDA.U8.HR.Framework
{
	/// <summary>
	/// 有序字典: values kept by key in InnerHashtable. A subclass reports each value it adds or
	/// removes through OnCollectionChanged, which keeps the order that enumeration follows.
	/// </summary>
	[Serializable]
	public class MyDictionaryBase : IEnumerable
	{
		private Hashtable _innerHashtable = new Hashtable();
		private ArrayList _order = new ArrayList();

		public event CollectionChangeEventHandler CollectionChanged;

		protected Hashtable InnerHashtable
		{
			get { return _innerHashtable; }
		}

		protected void OnCollectionChanged(CollectionChangeAction action, object element)
		{
			if (action == CollectionChangeAction.Add)
				_order.Add(element);
			else if (action == CollectionChangeAction.Remove)
				_order.Remove(element);
			else
				_order.Clear();
			if (CollectionChanged != null)
				CollectionChanged(this, new CollectionChangeEventArgs(action, element));
		}

		public int Count
		{
			get { return _order.Count; }
		}

		/// <summary>
		/// The values in the order they were added (a view's items come in display order).
		/// </summary>
		public ArrayList GetSortedList()
		{
			return new ArrayList(_order);
		}

		public IEnumerator GetEnumerator()
		{
			return _order.GetEnumerator();
		}
	}
}

// Stand-in for the portal's ordered hashtable: a Hashtable whose keys, values and entries come back in the order
// they were added (the order of a part's toolbar buttons).
using System.Collections;

namespace UFIDA.U8.Portal.Common.Collections
{
	public partial class NormalHashtable : Hashtable
	{
		private readonly ArrayList order = new ArrayList();

		public override void Add(object key, object value)
		{
			base.Add(key, value);
			order.Add(key);
		}

		public override object this[object key]
		{
			get { return base[key]; }
			set
			{
				if (!ContainsKey(key))
					order.Add(key);
				base[key] = value;
			}
		}

		public override void Remove(object key)
		{
			base.Remove(key);
			order.Remove(key);
		}

		public override void Clear()
		{
			base.Clear();
			order.Clear();
		}

		public override ICollection Keys
		{
			get { return (ICollection)order.Clone(); }
		}

		public override ICollection Values
		{
			get
			{
				ArrayList values = new ArrayList();
				foreach (object key in order)
					values.Add(base[key]);
				return values;
			}
		}

		public override IDictionaryEnumerator GetEnumerator()
		{
			ArrayList entries = new ArrayList();
			foreach (object key in order)
				entries.Add(new DictionaryEntry(key, base[key]));
			return new Enumerator(entries);
		}

		private class Enumerator : IDictionaryEnumerator
		{
			private readonly ArrayList entries;
			private int index = -1;

			public Enumerator(ArrayList entries)
			{
				this.entries = entries;
			}

			public DictionaryEntry Entry
			{
				get { return (DictionaryEntry)entries[index]; }
			}

			public object Key
			{
				get { return Entry.Key; }
			}

			public object Value
			{
				get { return Entry.Value; }
			}

			public object Current
			{
				get { return Entry; }
			}

			public bool MoveNext()
			{
				return ++index < entries.Count;
			}

			public void Reset()
			{
				index = -1;
			}
		}
	}
}

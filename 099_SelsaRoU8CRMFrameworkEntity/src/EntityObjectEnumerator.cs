/*
 * Wraps the enumerator of an EntityObject's InnerHash and passes every move, reset and read
 * through to it. Key is typed as string and Current as the DictionaryEntry, so foreach over the
 * entity yields its entries.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.Framework.Entity
{
	/// <summary>
	/// EntityObject 的枚举数：按存储的（小写）键枚举记录的条目。
	/// </summary>
	public class EntityObjectEnumerator : IDictionaryEnumerator
	{
		private readonly IDictionaryEnumerator innerEnumerator;

		public EntityObjectEnumerator(EntityObject entityObject)
		{
			innerEnumerator = entityObject.InnerHash.GetEnumerator();
		}

		public string Key
		{
			// The cast throws if InnerHash holds a key that is not a string.
			get { return (string)innerEnumerator.Key; }
		}

		object IDictionaryEnumerator.Key
		{
			get { return Key; }
		}

		public object Value
		{
			get { return innerEnumerator.Value; }
		}

		public DictionaryEntry Entry
		{
			get { return innerEnumerator.Entry; }
		}

		public DictionaryEntry Current
		{
			get { return Entry; }
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}

		public bool MoveNext()
		{
			return innerEnumerator.MoveNext();
		}

		public void Reset()
		{
			innerEnumerator.Reset();
		}
	}
}

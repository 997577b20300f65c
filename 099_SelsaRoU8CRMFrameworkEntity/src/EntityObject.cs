/*
 * Stores entity field values in a Hashtable whose string keys are lowercased on every read, write,
 * lookup and removal, so "Name" and "NAME" refer to one entry. Each IDictionary member, public or
 * explicit, converts its key and forwards to innerHash; the explicit object-key members cast the
 * key to string first. The constructors that copy a dictionary replay each source entry through
 * the indexer, so keys differing only by case collapse into one entry. Clone and Synchronized
 * build an empty object and then replace its table. FieldMap separately records which member maps
 * to which column, with its data type and load and save flags.
 */
using System;
using System.Collections;
using System.Reflection;

namespace SelsaRo.U8.CRM.Framework.Entity
{
    /// <summary>
    /// 键不区分大小写的实体对象。
    /// </summary>
    [Serializable]
	public class EntityObject : IDictionary, ICloneable
	{
		/// <summary>
		/// Holds keys only in lowercased form, so any code using it directly, such as subclasses or
		/// InnerHash callers, must lowercase keys itself or lookups through this class will miss
		/// them.
		/// </summary>
		protected System.Collections.Hashtable innerHash;

		public EntityObject()
		{
			innerHash = new System.Collections.Hashtable();
		}
		/// <summary>
		/// Copies the other object's table as it is; its keys are already lowercased, so no
		/// conversion is needed.
		/// </summary>
		public EntityObject(EntityObject original)
		{
			innerHash = new System.Collections.Hashtable(original.innerHash);
		}
		public EntityObject(System.Collections.IDictionary dictionary)
		{
			innerHash = new System.Collections.Hashtable(dictionary.Count);
			// Going through the indexer lowercases keys: source entries "Id"=1 and "ID"=2 leave
			// one entry "id" holding whichever value is enumerated last. A non-string key throws
			// InvalidCastException and a null key fails on ToLower.
			foreach (DictionaryEntry entry in dictionary)
			{
				this[(string)entry.Key] = entry.Value;
			}
		}

        /// <summary>
        /// 构造函数  
        /// </summary>
        /// <param name="capacity">容量</param>
		public EntityObject(int capacity)
		{
			innerHash = new System.Collections.Hashtable(capacity);
		}

		public EntityObject(System.Collections.IDictionary dictionary, float loadFactor)
		{
			innerHash = new System.Collections.Hashtable(dictionary.Count, loadFactor);
			foreach (DictionaryEntry entry in dictionary)
			{
				this[(string)entry.Key] = entry.Value;
			}
		}

		public EntityObject(System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
		{
			innerHash = new System.Collections.Hashtable(codeProvider, comparer);
		}

		/// <summary>
		/// The int load factor widens to float before it reaches Hashtable.
		/// </summary>
		public EntityObject(int capacity, int loadFactor)
		{
			innerHash = new System.Collections.Hashtable(capacity, loadFactor);
		}

		public EntityObject(System.Collections.IDictionary dictionary, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
		{
			innerHash = new System.Collections.Hashtable(dictionary.Count, codeProvider, comparer);
			foreach (DictionaryEntry entry in dictionary)
			{
				this[(string)entry.Key] = entry.Value;
			}
		}

		public EntityObject(int capacity, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
		{
			innerHash = new System.Collections.Hashtable(capacity, codeProvider, comparer);
		}

		public EntityObject(System.Collections.IDictionary dictionary, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
		{
			innerHash = new System.Collections.Hashtable(dictionary.Count, loadFactor, codeProvider, comparer);
			foreach (DictionaryEntry entry in dictionary)
			{
				this[(string)entry.Key] = entry.Value;
			}
		}

		public EntityObject(int capacity, float loadFactor, System.Collections.IHashCodeProvider codeProvider, System.Collections.IComparer comparer)
		{
			innerHash = new System.Collections.Hashtable(capacity, loadFactor, codeProvider , comparer);
		}

		/// <summary>
		/// 返回循环访问集合的枚举数。
		/// </summary>
		public EntityObjectEnumerator GetEnumerator()
		{
			return new EntityObjectEnumerator(this);
		}

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new EntityObjectEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// 从 EntityObject 中移除具有指定键的条目。
		/// </summary>
		/// <param name="key">要移除的条目的键。</param>
		public void Remove(string key)
		{
			// Lowercasing first means a null key throws NullReferenceException before the
			// Hashtable sees it.
			innerHash.Remove(key.ToLower());
		}

		void IDictionary.Remove(object key)
		{
			// The key is lowercased here and again inside Remove; lowercasing twice yields the
			// same key.
			Remove(((string)key).ToLower());
		}

		/// <summary>
		/// 确定 EntityObject 是否包含特定键。
		/// </summary>
		/// <param name="key">要在 IDictionary 对象中定位的键。</param>
		/// <returns>如果 EntityObject 包含具有指定键的条目，则为 true；否则为 false。</returns>
		public bool Contains(string key)
		{
			return innerHash.Contains(key.ToLower());
		}
		
		bool IDictionary.Contains(object key)
		{
			return Contains(((string)key).ToLower());
		}

		/// <summary>
		/// 从 EntityObject 中移除所有的元素。
		/// </summary>
		public void Clear()
		{
			innerHash.Clear();
		}

		/// <summary>
		/// 向 EntityObject 中添加带有所提供的键和值的条目。
		/// </summary>
		/// <param name="key">用作所添加的条目的键的对象。</param>
		/// <param name="value">用作所添加的条目的值的对象。</param>
		public void Add(string key, object value)
		{
			// Hashtable.Add throws if the lowercased key already exists, so Add("Code", x) after
			// Add("code", y) fails, whereas the indexer would overwrite.
			innerHash.Add(key.ToLower(), value);
		}
		
		void IDictionary.Add(object key, object value)
		{
			Add(((string)key).ToLower(), value);
		}

		public bool IsReadOnly 
		{
			get
			{
				return innerHash.IsReadOnly;
			}
		}
		/// <summary>
		/// A missing key makes get return null rather than throw, so get cannot tell an absent
		/// field from one stored as null; ContainsKey can.
		/// </summary>
		public object this[string key]
		{
			get
			{
				return innerHash[key.ToLower()];
			}
			set
			{
				innerHash[key.ToLower()] = value;
			}
		}
		object IDictionary.this[object key]
		{
			get
			{
				return this[((string)key).ToLower()];
			}
			set
			{
				this[((string)key).ToLower()] = value;
			}
		}

		/// <summary>
		/// 获取包含 IDictionary 对象的值的 ICollection 对象。
		/// </summary>
		public ICollection Values
		{
			get
			{
				return innerHash.Values;
			}
		}

		/// <summary>
		/// 获取包含 IDictionary 对象的键的 ICollection 对象。
		/// </summary>
		public ICollection Keys
		{
			get
			{
				// Yields the lowercased keys, not the casing callers used when storing.
				return innerHash.Keys;
			}
		}


		/// <summary>
		/// 获取一个值，该值指示 EntityObject 是否具有固定的大小。
		/// </summary>
		public bool IsFixedSize
		{
			get
			{
				return innerHash.IsFixedSize;
			}
		}


		/// <summary>
		/// 从特定的 Array 索引处开始，将 Hashtable 元素复制到一个 Array 中。
		/// </summary>
		/// <param name="array">作为从 Hashtable 复制的元素体的目标位置的一维 Array。Array 必须具有从零开始的索引。</param>
		/// <param name="index">array 中从零开始的索引，从此索引处开始进行复制。</param>
		public void CopyTo(Array array, int index)
		{
			innerHash.CopyTo(array, index);
		}

		/// <summary>
		/// 获取一个值，该值指示对 EntityObject 的访问是否同步(线程安全)。
		/// </summary>
		public bool IsSynchronized
		{
			get
			{
				return innerHash.IsSynchronized;
			}
		}

		/// <summary>
		/// 获取 EntityObject 中包含的键/值对的数目。
		/// </summary>
		public int Count
		{
			get
			{
				return innerHash.Count;
			}
		}

		/// <summary>
		/// 获取可用于同步对 EntityObject 的访问权限的对象。
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return innerHash.SyncRoot;
			}
		}

		public EntityObject Clone()
		{
			EntityObject ht = new EntityObject();
			// Hashtable.Clone is shallow: the copy has its own table, but values of reference type
			// are shared with this object.
			ht.innerHash = (System.Collections.Hashtable)innerHash.Clone();
			return ht;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// 确定 Hashtable 是否包含特定键。
		/// </summary>
		/// <param name="key">要在 Hashtable 对象中定位的键。</param>
		/// <returns>如果 Hashtable 包含具有指定的键的元素，则为 true；否则为 false。</returns>
		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key.ToLower());
		}
		/// <summary>
		/// 确定 Hashtable 是否包含特定值。
		/// </summary>
		/// <param name="value">要在 Hashtable 对象中定位的值。</param>
		/// <returns>如果 Hashtable 包含具有指定的值的元素，则为 true；否则为 false。</returns>
		public bool ContainsValue(object value)
		{
			// Values are compared as stored; no case conversion applies to them.
			return innerHash.ContainsValue(value);
		}
		public static EntityObject Synchronized(EntityObject nonSync)
		{
			EntityObject ht = new EntityObject();
			// The wrapper shares nonSync's table, so changes made through either object are seen
			// by the other; only access through the returned object is synchronized.
			ht.innerHash = System.Collections.Hashtable.Synchronized(nonSync.innerHash);
			return ht;
		}

		/// <summary>
		/// Exposes the live table inside the assembly; writes through it skip the lowercasing.
		/// </summary>
		internal System.Collections.Hashtable InnerHash
		{
			get
			{
				return innerHash;
			}
		}
	}
	/// <summary>
	/// 字段映射
	/// </summary>
	public class FieldMap
	{
		/// <summary>
		/// Wraps member in an EntityMember once; the readonly fields cannot change after
		/// construction.
		/// </summary>
		public FieldMap(MemberInfo member, string columnName, DataType dataType, bool isLoaded, bool isSaved)
		{
			Member = new EntityMember(member);
			ColumnName = columnName;
			DataType = dataType;
			IsLoaded = isLoaded;
			IsSaved = isSaved;
		}
		public readonly string ColumnName;
		public readonly DataType DataType;
		public readonly bool IsLoaded;
		public readonly bool IsSaved;
		public readonly EntityMember Member;
    }
}

using System;
using System.Collections;


namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// DictionaryBase实例指向的类型 
	/// </summary>

	public class EntityCollection<T>:DictionaryBase where T:EntityBase
	{
		protected ArrayList mValues;
		public EntityCollection()
		{

		}

	/// <summary>
	/// the list of items. Use Values.Count to get the number of values in the Dictionary, Iterate through the Values collection to get values that way.
	/// </summary>
	/// <returns></returns>
	public ArrayList Values
	{
		get
		{ 
			if(mValues==null)
			{
				mValues=new ArrayList();
			}
			return mValues; 
		}
	}
	
	/// <summary>
	/// add a value to the collection in a safe way
	/// </summary>
	/// <param name="item"></param>
	/// <returns></returns>
	public virtual void Add(EntityBase item)
	{
		// The key comes from getEntityPrimaryKey, so a duplicate key throws in Dictionary.Add
		// before Values changes, and the item is then not added.
		Dictionary.Add(item.getEntityPrimaryKey(),item);	 
		// Values keeps insertion order, which the int indexer and the enumerator rely on. Every
		// add must go through here so both stores stay in step.
		Values.Add(item);
	}
	
	/// <summary>
	/// Retrieve a collection of all keys
	/// </summary>
	public System.Collections.ICollection Keys
	{
		get {return Dictionary.Keys ;}
	}
	/// <summary>
	/// remove an element with a given key
	/// </summary>
	/// <param name="key"></param>
	public virtual void Remove(object  key)
	{
		// The item is looked up before Dictionary.Remove, because the key cannot find it
		// afterwards. On an unknown key the lookup gives null and nothing is removed.
		Values.Remove((T)Dictionary[key]);		
		Dictionary.Remove(key); 
	}
	/// <summary>
	/// clear the collection
	/// </summary>
	public void Clear()
	{
		Dictionary.Clear();
		Values.Clear();
   }
	/// <summary>
	/// determine whether an item's pk exists
	/// </summary>
	/// <param name="key"></param>
	/// <returns></returns>
	public virtual bool Contains(object key)
	{
		return Dictionary.Contains(key);
	}
	
	/// <summary>
	/// index accessor for collection
	/// </summary>
	/// <param name="key"></param>
	/// <returns></returns>
	public virtual T this[object key]
	{
		// Gives null for an unknown key, because Hashtable-backed dictionaries return null rather
		// than throwing.
		get{return (T)Dictionary[key];}
		set
		{
			int i = Dictionary.Contains(key) ? Values.IndexOf(Dictionary[key]) : -1;
			Dictionary[key] = value ;
			if(i >= 0) Values[i] = value; else Values.Add(value);
		}
	}
	/// <summary>
	/// index accessor for collection
	/// </summary>
	/// <param name="index"></param>
	/// <returns></returns>
	public virtual T this[int index]
	{
		// Position follows insertion order in Values, not key order.
		get{return (T)Values[index];}
	}
	
	/// <summary>
	/// count of elements in the collection
	/// </summary>
	public int Count
	{ 
		get
		{
			// Count is taken from the dictionary, not from Values.
			return Dictionary.Count;
		}
	}

	/// <summary>
	/// get the enumerator of the Values, use instead of foreach(object item in collection)
	/// with foreach(object item in collection.values) or list the Values Count and iterate it (for loops)
	/// </summary>
	/// <returns></returns>
	public System.Collections.IEnumerator GetEnumerator() 
	{
		// Enumerates the stored items in insertion order, not DictionaryEntry pairs.
		return Values.GetEnumerator();
		}
	}
}

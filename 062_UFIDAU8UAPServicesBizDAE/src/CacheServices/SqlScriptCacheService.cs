using System.Collections;

namespace UFIDA.U8.UAP.Services.BizDAE.CacheServices
{
	/// <summary>
	/// The cache of compiled SQL scripts: kept in memory for the process when bMemoryCache is on,
	/// and in the metadata database (BD_CacheScripts, through SQLScriptAccessor).
	/// </summary>
	public class SqlScriptCacheService
	{
		private readonly Hashtable _items = Hashtable.Synchronized(new Hashtable());
		private readonly Hashtable _itemsExceptWhere = Hashtable.Synchronized(new Hashtable());
		private bool _bMemoryCache;

		public bool bMemoryCache
		{
			get { return _bMemoryCache; }
			set { _bMemoryCache = value; }
		}

		public bool Contains(SqlScriptCacheKey key)
		{
			return GetCacheItem(key) != null;
		}

		/// <summary>The item compiled for exactly this key, from memory first, else from the database.</summary>
		public object GetCacheItem(SqlScriptCacheKey key)
		{
			if (_bMemoryCache && _items.Contains(key.ToString()))
				return _items[key.ToString()];
			SQLCacheItem item = new SQLScriptAccessor(key.MetaDBConnStr).CheckAndGetScript(key.BOID, key.FunctionName, key.DynamicSetting);
			if (item != null && _bMemoryCache)
				Remember(key, item);
			return item;
		}

		/// <summary>An item compiled for this key with another where part, if any.</summary>
		public object GetCacheItemsExceptWhere(SqlScriptCacheKey key)
		{
			if (_bMemoryCache && _itemsExceptWhere.Contains(key.ToStringExceptWhere()))
				return _itemsExceptWhere[key.ToStringExceptWhere()];
			if (key.DynamicSetting == null)
				return null;
			return new SQLScriptAccessor(key.MetaDBConnStr).GetScriptsExceptWhere(key.BOID, key.FunctionName, key.DynamicSetting);
		}

		public void AddCacheItem(SqlScriptCacheKey key, SQLCacheItem item)
		{
			if (_bMemoryCache)
				Remember(key, item);
			new SQLScriptAccessor(key.MetaDBConnStr).AddCacheScript(key.BOID, key.FunctionName, key.RelEntities, key.DynamicSetting, item);
		}

		/// <summary>Drops the items of the key's business object function from memory.</summary>
		public void RemoveCacheDataByCatagory(SqlScriptCacheKey key)
		{
			foreach (Hashtable table in new Hashtable[] { _items, _itemsExceptWhere })
			{
				ArrayList keys = new ArrayList(table.Keys);
				foreach (string k in keys)
					if (k.StartsWith(key.Catagory + "|"))
						table.Remove(k);
			}
		}

		private void Remember(SqlScriptCacheKey key, SQLCacheItem item)
		{
			_items[key.ToString()] = item;
			_itemsExceptWhere[key.ToStringExceptWhere()] = item;
		}
	}
}

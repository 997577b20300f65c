/*
 * Caches EntityMetaData per type, keyed by the type's full name. The first lookup builds the
 * metadata, and later lookups return the same instance. Because the key is the full name, types
 * with equal full names share one entry.
 */
namespace SelsaRo.U8.CRM.Framework.Entity
{
	using System;
	using System.Collections;
	
	/// <summary>
	/// 实体类元数据缓存类
	/// </summary>
	public class EntityMetaDataCache
	{
		//类型名称与实体元数据的关系
		private static Hashtable _entityMetaDataCacheTable = new Hashtable();
		
		/// <summary>
		/// EntityMetaDataCache构造函数
		/// </summary>
		private EntityMetaDataCache()
		{
		}
		
		/// <summary>
		/// 取得实体元数据
		/// </summary>
		/// <param name="entityType">实体类型</param>
		/// <returns>实体元数据</returns>
		public static EntityMetaData GetMetaData( Type entityType )
		{
			// Double-checked lock: the unlocked check serves cached types quickly. The second
			// check inside the lock keeps two threads from both building and adding the same key,
			// since Hashtable.Add throws on a duplicate.
			if ( !_entityMetaDataCacheTable.Contains( entityType.FullName ) )
			{
				lock ( _entityMetaDataCacheTable )
				{
					if ( !_entityMetaDataCacheTable.Contains( entityType.FullName ) )
					{
						//创建元数据
						EntityMetaData metaData = new EntityMetaData( entityType );
						//缓存元数据
						_entityMetaDataCacheTable.Add( entityType.FullName, metaData );
					}
				}
			}
			//从缓存中取得元数据
			return (EntityMetaData)_entityMetaDataCacheTable[entityType.FullName];
		}
	}
}

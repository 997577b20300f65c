/*
 * Serializable property bag, backed by a Hashtable, that is passed along with an invocation.
 * DBConnStr and CacheServiceInfo are typed views over fixed keys. The indexer reads or writes any
 * key, including those two, so both paths see the same values.
 */
using System;
using System.Collections;

namespace UFIDA.U8.UAP.Services.BizDAE.ConfigureServices
{
	/// <summary>
	/// 执行扩展信息
	/// </summary>
	[Serializable]	
	public class InvokeExtensionInfo 
	{
		private Hashtable _htExtensionInfos;

		/// <summary>
		/// 当前数据源连接(通常为业务库连接)。
		/// </summary>
		public string DBConnStr
		{
			// The as-casts give null when the key is missing or holds a value of another type.
			get{return _htExtensionInfos["DBConnStr"] as string;}
			set{_htExtensionInfos["DBConnStr"]=value;}
		}
		
		/// <summary>
		/// RemotingObjectInfo 类型。缓存服务器地址。
		/// </summary>
		public RemotingObjectInfo CacheServiceInfo
		{
			get{return _htExtensionInfos["CacheServiceInfo"] as RemotingObjectInfo;}
			set{_htExtensionInfos["CacheServiceInfo"]=value;}
		}
		
		public object this[object key]
		{
			get{return _htExtensionInfos[key];}
			set{_htExtensionInfos[key]=value;}
		}

		/// <summary>
		/// Starts with an empty connection string and no cache service.
		/// </summary>
		public InvokeExtensionInfo():this("",null)
		{
		}

		public InvokeExtensionInfo(string dbConnStr,RemotingObjectInfo cacheServiceInfo) 		
		{
			_htExtensionInfos=new Hashtable();
			CacheServiceInfo=cacheServiceInfo;
			DBConnStr=dbConnStr;
		}
	}
}

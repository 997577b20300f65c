/*
 * Gives each trade id its own resource service, rooted at <resource root>\Glossary\<trade id>.
 * Instances are cached in a static table by trade id, and UnInitRes tears them all down. Symbol
 * replacement is turned off for every instance.
 */
using System;
using System.Collections;
namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// 获取字符串资源的方式：默认到产品发布目录下找
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ResourceServiceForTrade : ResourceService
	{
		private string _sTradeId = "";
		public ResourceServiceForTrade()
		{
			// This constructor takes the current trade id; the overload that takes an id replaces
			// it afterwards.
			_sTradeId = TradeInfoService.TradeID;
			// With symbol replacement off, GetString returns text without symbol replacement, and
			// UnInit does not call UnInitRes.
			bReplaceSymbol = false;
		}

		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="sTradeId"></param>
		public ResourceServiceForTrade(string sTradeId) : this()
		{
			_sTradeId = sTradeId;
			bReplaceSymbol = false;
		}

		public string TradeID
		{
			get{return _sTradeId;}
		}
		
		/// <summary>
		/// Maps a trade id to its initialized service.
		/// </summary>
		private static Hashtable _resourceServices = new Hashtable();
		/// <summary>
		/// 获取行业资源服务
		/// </summary>
		/// <param name="sTradeId"></param>
		/// <returns></returns>
		public static ResourceServiceForTrade GetResourceService(string sTradeId)
		{
			// An empty id falls back to the current trade; if that is empty as well, no service is
			// returned.
			if (sTradeId == null || sTradeId.Trim().Length == 0)
			{
				sTradeId = TradeInfoService.TradeID;
			}
			if (sTradeId == null || sTradeId.Trim().Length == 0)
			{
				return null;
			}
			// Lookups run without the lock; a miss builds, initializes and stores a new service
			// while holding it.
			if (_resourceServices.Count > 0
				&& _resourceServices.ContainsKey(sTradeId))
			{
				return _resourceServices[sTradeId] as ResourceServiceForTrade;
			}
			else
			{
				lock (_resourceServices.SyncRoot)
				{
					ResourceServiceForTrade resService = new ResourceServiceForTrade(sTradeId);
					// Init(null) resolves to the override below, so the service loads from
					// ResourcePath\Glossary\<trade id>.
					resService.Init(null);
					_resourceServices[sTradeId] = resService;
					return resService;
				}
			}
		}
		
		/// <summary>
		/// 释放所有行业资源服务
		/// </summary>
		public static void UnInitRes()
		{
			if (_resourceServices.Count > 0)
			{
				foreach (object resService in _resourceServices.Values)
				{
					ResourceServiceForTrade rstService=resService as ResourceServiceForTrade;
					if (rstService != null)
					{
						rstService.UnInit();
					}
				}
				_resourceServices.Clear();
			}
		}
		
		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="strTradeResPath">Trade</param>
		public override void Init(string strTradeResPath)
		{
			// Example: "C:\\Res" and trade "T1" give "C:\\Res\\Glossary\\T1". Because the base
			// always receives a non-empty path, its own ResourcePath fallback does not apply.
			if (strTradeResPath != null && strTradeResPath.Trim().Length > 0)
			{
				if (strTradeResPath.EndsWith("\\"))
				{
					strTradeResPath += "Glossary\\";
				}
				else
				{
					strTradeResPath += "\\Glossary\\";
				}
			}
			else
			{
				strTradeResPath = ResSrvCommon.ResourcePath + "\\Glossary\\";
			}
			strTradeResPath += _sTradeId;
			base.Init(strTradeResPath);
		}

		
		/// <summary>
		/// 以异步方式初始化
		/// </summary>
		/// <param name="strTradeResPath"></param>
		public override void InitForPortal(string strTradeResPath)
		{
			// Builds the path the same way as Init, then loads it on the base class's background
			// thread.
			if (strTradeResPath != null && strTradeResPath.Trim().Length > 0)
			{
				if (strTradeResPath.EndsWith("\\"))
				{
					strTradeResPath += "Glossary\\";
				}
				else
				{
					strTradeResPath += "\\Glossary\\";
				}
			}
			else
			{
				strTradeResPath = ResSrvCommon.ResourcePath + "\\Glossary\\";
			}
			strTradeResPath += _sTradeId;
			base.InitForPortal(strTradeResPath);
		}
	}
}

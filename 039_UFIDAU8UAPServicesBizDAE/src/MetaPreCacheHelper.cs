/*
 * Reads PreCacheSet.config from the folder of this assembly and asks the configure-service proxy
 * for the tables, entities and business objects whose ids it lists, in that order. The fetched
 * results are discarded, so the calls themselves are the only effect. LoadConfigInfo must run
 * before the three fetch methods because they read _doc.
 */
using System;
using System.IO;
using System.Xml;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;

namespace UFIDA.U8.UAP.Services.BizDAE
{

	/// <summary>
	/// 此类用于在U8初始化元数据的时候调用
	/// </summary>
	public class MetaPreCacheHelper
	{
		private XmlDocument _doc;
		private ConfigureServiceProxy _proxy;

		public MetaPreCacheHelper(string serverName, string metaDBConnStr)
		{
			// The two-argument proxy constructor selects http with port -1.
			_proxy = new ConfigureServiceProxy(serverName, metaDBConnStr);
		}

		/// <summary>
		/// cache meta
		/// </summary>
		public void CacheMetaInfo()
		{
			// The empty catch swallows any failure, so an error in one step silently skips the
			// later steps.
			try
			{
				LoadConfigInfo();
				this.CacheTable();
				this.CacheEntity();
				this.CacheBO();
			}
			catch{}
		}

		#region private members

		/// <summary>
		/// 循环需要cache的表信息
		/// </summary>
		private void CacheTable()
		{
			string xpath = "//cacheSetting/tables/table/@id";
			XmlNodeList nodes = _doc.SelectNodes(xpath);
			string[] allId = new string[nodes.Count];
			//填充数组
			int i = 0 ;
			foreach(XmlAttribute att in nodes)
			{
				// The array is sized to nodes.Count, so i stays in bounds; with no matching ids an
				// empty array is still sent.
				allId[i++] = att.Value;
			}
			
			this._proxy.GetTables(allId);
		}

		/// <summary>
		/// 循环需要cache的实体信息
		/// </summary>
		private void CacheEntity()
		{
			string xpath = "//cacheSetting/entities/entity/@id";
			XmlNodeList nodes = _doc.SelectNodes(xpath);
			string[] allId = new string[nodes.Count];
			//填充数组
			int i = 0 ;
			foreach(XmlAttribute att in nodes)
			{
				allId[i++] = att.Value;
			}
			
			this._proxy.GetEntities(allId);
		}
		
		/// <summary>
		/// 循环需要cache的业务对象信息
		/// </summary>
		private void CacheBO()
		{
			string xpath = "//cacheSetting/bos/bo/@id";
			XmlNodeList nodes = _doc.SelectNodes(xpath);
			string[] allId = new string[nodes.Count];
			//填充数组
			int i = 0 ;
			foreach(XmlAttribute att in nodes)
			{
				allId[i++] = att.Value;
			}
			
			this._proxy.GetBusinessObjects(allId);
		}

		/// <summary>
		/// 加载配置信息
		/// </summary>
		private void LoadConfigInfo(){

			// CodeBase is a file URI; LocalPath converts it to a file-system path so its directory
			// can be taken.
			Uri uri = new Uri(this.GetType().Assembly.CodeBase);
			FileInfo fi = new FileInfo(uri.LocalPath);
			//取得配置文件路径
			string configFile = string.Format("{0}\\PreCacheSet.config", fi.Directory.FullName);
			this._doc = new XmlDocument();
			// A null resolver stops Load from fetching external resources referenced by the file.
			this._doc.XmlResolver = null;
			this._doc.Load(configFile);
		}
		#endregion
	}
}

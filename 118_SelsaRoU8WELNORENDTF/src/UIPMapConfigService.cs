/*
 * Supplies the parsed mapping document for a document type. The first request loads the embedded
 * XML resource named after the enum value and builds a UIPMap_Document from its root element. The
 * result is cached in the singleton's hashtable so later requests reuse it.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;

namespace SelsaRo.U8.WELNOREN.DTF
{
	/// <summary>
	/// 设计时配置文件
	/// </summary>
	internal class UIPMapConfigService
	{
		private static readonly UIPMapConfigService __singleton = new UIPMapConfigService();
		private Hashtable __cache = new Hashtable();

		private UIPMapConfigService()
		{
		}

		public static UIPMapConfigService Instance
		{
			get
			{
				return __singleton;
			}
		}
		public UIPMap_Document this[EnumDocType docType]
		{
			get
			{
				if (this.__cache.Contains(docType))
				{
					return (UIPMap_Document)this.__cache[docType];
				}
				string key = docType.ToString();
				string resName = "SelsaRo.U8.WELNOREN.DTF.UIPMap." + key.ToString() + ".xml";
				Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resName);
				XmlTextReader reader = new XmlTextReader(stream);
				XmlDocument doc = new XmlDocument();
				doc.Load(reader);
				XmlNode rootNode = doc.LastChild;
				UIPMap_Document doc_Map = UIPMap_Document.CreateInstance(rootNode);
				// A failed parse returns null and is not cached, so the next request loads the
				// resource again.
				if (doc_Map == null)
					return null;
				this.__cache.Add(docType, doc_Map);
				return doc_Map;
			}
		}
	}
}

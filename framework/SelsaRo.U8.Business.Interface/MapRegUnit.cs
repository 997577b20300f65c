using System;
using System.Xml;

namespace SelsaRo.U8.Business.Interface
{
	/// <summary>
	/// A map unit, read from its file: &lt;Configuration&gt;&lt;Adapters&gt;&lt;Adapter name="old" newname="current"&gt;
	/// &lt;Map api="old" newapi="current"&gt;&lt;Parameter name="old" newname="current"/&gt;... Its maps are carried out
	/// by the default MapHandler (a map names no other).
	/// </summary>
	public class MapRegUnit : IMapRegUnit
	{
		private XmlDocument _document;

		public void Init(XmlNode node)
		{
			if (node == null)
				throw new ArgumentNullException("XmlNode");
			_document = new XmlDocument();
			_document.Load(IOHelper.GetAbsolutionPath(node.Attributes["file"].Value));
		}

		public IMap GetMap(string adapterName, string apiName)
		{
			foreach (XmlElement node in _document.SelectNodes("//Configuration/Adapters/Adapter/Map"))
			{
				if (((XmlElement)node.ParentNode).GetAttribute("name") == adapterName && node.GetAttribute("api") == apiName)
				{
					Map map = new Map(this);
					map.Init(node);
					return map;
				}
			}
			return null;
		}

		public IMapHandler GetMapHandler(string name)
		{
			return name == null || name.Trim() == "" ? new MapHandler() : null;
		}
	}
}

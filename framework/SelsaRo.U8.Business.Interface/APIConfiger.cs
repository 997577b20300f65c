using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace SelsaRo.U8.Business.Interface
{
	/// <summary>
	/// The business API configuration, read from its file (SelsaRo.U8.Business.Interface.config):
	/// &lt;Configuration version="current version"&gt; with &lt;Probing path=".."/&gt; folders (under the install path)
	/// where the adapters' assemblies are looked for, the global &lt;ParameterHandlers&gt;, the &lt;RegUnits&gt; and
	/// &lt;MapRegUnits&gt; (name, version, file) of each version. Units are made once and kept until the file is set again.
	/// </summary>
	public class APIConfiger : IAPIConfiger
	{
		private string _fileName;
		private XmlDocument _document;
		private Hashtable _htRegUnit;
		private Hashtable _htMapRegUnit;
		private Hashtable _htHandler;

		public APIConfiger()
		{
			_fileName = "";
			_htRegUnit = new Hashtable();
			_htMapRegUnit = new Hashtable();
			_htHandler = new Hashtable();
		}

		public string FileName
		{
			get { return _fileName; }
			set
			{
				XmlDocument document = new XmlDocument();
				document.Load(IOHelper.GetAbsolutionPath(value));
				_document = document;
				_fileName = value;
				_htRegUnit.Clear();
				_htMapRegUnit.Clear();
				_htHandler.Clear();
			}
		}

		public string Version
		{
			get { return Root.GetAttribute("version"); }
		}

		private XmlElement Root
		{
			get
			{
				if (_document == null)
					throw new Exception("APIConfiger has no configuration file!");
				return _document.DocumentElement;
			}
		}

		public IAPIRegUnit GetAPIRegUnit(string name, string version)
		{
			XmlNode node = FindUnit("RegUnits/RegUnit", name, ref version);
			if (node == null)
				return null;
			string key = name + "/" + version;
			if (!_htRegUnit.Contains(key))
			{
				APIRegUnit regUnit = new APIRegUnit(this);
				regUnit.Init(node);
				_htRegUnit[key] = regUnit;
			}
			return (IAPIRegUnit)_htRegUnit[key];
		}

		public IMapRegUnit GetMapRegUnit(string name, string version)
		{
			XmlNode node = FindUnit("MapRegUnits/MapRegUnit", name, ref version);
			if (node == null)
				return null;
			string key = name + "/" + version;
			if (!_htMapRegUnit.Contains(key))
			{
				MapRegUnit regUnit = new MapRegUnit();
				regUnit.Init(node);
				_htMapRegUnit[key] = regUnit;
			}
			return (IMapRegUnit)_htMapRegUnit[key];
		}

		public IAPIParameterHandler GetGlobalParameterHandler(string name)
		{
			string handlerName;
			string typeName;
			ParameterHandlerHelper.ParseName(name, out handlerName, out typeName);
			if (_htHandler.Contains(handlerName))
				return (IAPIParameterHandler)_htHandler[handlerName];
			XmlElement node = FindElement("ParameterHandlers/ParameterHandler", "name", handlerName);
			if (node == null)
				return null;
			IAPIParameterHandler handler = ParameterHandlerHelper.NewParameterHandler(node.GetAttribute("type"));
			_htHandler[handlerName] = handler;
			return handler;
		}

		/// <summary>The folders, under the install path, where the adapters' assemblies are looked for.</summary>
		public List<string> GetProbingPath()
		{
			List<string> paths = new List<string>();
			foreach (XmlElement node in Root.SelectNodes("Probing"))
				paths.Add(node.GetAttribute("path"));
			return paths;
		}

		/// <summary>A unit of a name and version; a blank version means the current one.</summary>
		private XmlNode FindUnit(string path, string name, ref string version)
		{
			if (version == null || version.Trim() == "")
				version = Version;
			foreach (XmlElement node in Root.SelectNodes(path))
				if (node.GetAttribute("name") == name && node.GetAttribute("version") == version)
					return node;
			return null;
		}

		private XmlElement FindElement(string path, string attribute, string value)
		{
			foreach (XmlElement node in Root.SelectNodes(path))
				if (node.GetAttribute(attribute) == value)
					return node;
			return null;
		}
	}
}

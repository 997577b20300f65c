/*
 * Represents one registration unit: a config node naming an XML file that declares adapters and
 * parameter handlers. Init must run before the lookup methods, which throw otherwise. Init reads
 * the attributes, resolves the file path, loads the document and empties both caches. GetAdapter
 * and GetParameterHandler query the loaded document by XPath and cache what they build by name. A
 * handler missing from this file is requested from the configer's global handlers.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.InteropServices;


namespace SelsaRo.U8.Business.Interface
{
	[ClassInterface(ClassInterfaceType.None),
	Guid("2791c45f-c681-4a48-8994-1764da947210"),
	ProgId("SelsaRo.U8.Business.Interface.APIRegUnit")]
	public class APIRegUnit:IAPIRegUnit
	{
		private XmlNode _node;
		private XmlDocument _document;
		private bool _hasInit;
		/// <summary>
		/// These caches are keyed by handler name and by adapter name. Init clears them because
		/// they belong to the previously loaded document.
		/// </summary>
		private Hashtable _htHandler;
		private Hashtable _htAdapter;
		private string _name;
		private string _file;
		private string _description;
		private string _version;
		private IAPIConfiger _configer;
		public string Name
		{
			get{return _name;}
		}

		public string File
		{
			get{return _file;}
		}

		public string Description
		{
			get{return _description;}
		}

		public string Version
		{
			get{return _version;}
		}

		public IAPIConfiger Configer
		{get{return _configer;}}

		/// <summary>
		/// configer is required because handler lookups that miss in this file fall back to it.
		/// </summary>
		public APIRegUnit(IAPIConfiger configer)
		{
			if (configer==null)
			{throw new ArgumentNullException("IAPIConfiger","APIRegUnit()'s configer argument is null!");}
			
			_name = "";
			_version = "";
			_node = null;
			_document = null;
			_hasInit = false;
			_file = "";
			_description = "";
			_configer = configer;
			_htHandler = new Hashtable();
			_htAdapter = new Hashtable();
		}

		public void Init(XmlNode node)
		{
			if (node==null) {throw new ArgumentNullException("XmlNode");}
			if (node.Attributes["name"]!=null)
			{_name = node.Attributes["name"].Value;}

			if (node.Attributes["file"]!=null)
			{_file = node.Attributes["file"].Value;}

			if (node.Attributes["description"]!=null)
			{_description = node.Attributes["description"].Value;}

			if (node.Attributes["version"]!=null)
			{_version = node.Attributes["version"].Value;}

			_hasInit = true;
			_node = node;
			// A relative file attribute is tried first against the application start folder and
			// then against the assembly's folder, before the document is loaded.
			SetFileAbsolutionPath();

			//装载XML文件
			_document = new XmlDocument();
			_document.Load(_file);
			_htAdapter.Clear();
			_htHandler.Clear();
		}

		/// <summary>
		/// 从XML中读取并解析参数转换类信息
		/// </summary>
		/// <param name="name">转换类部门程序集名称(如:DataSetHandler)</param>
		/// <returns>转换对象</returns>
		public IAPIParameterHandler GetParameterHandler(string name)
		{
			if (!_hasInit)
			{throw new Exception("APIRegUnit not Initialize!");}
		
			string strHandlerName;
			string strTypeName;
			
			// Only the part before the first dot selects the handler. For example,
			// 'DataSetHandler.DataSet' and 'DataSetHandler.DOMDocument' share one cached handler
			// under 'DataSetHandler', and the type part is left to the handler's GetType.
			ParameterHandlerHelper.ParseName(name,out strHandlerName,out strTypeName);
			//如果在哈希表中存在，则直接赋给转换器
			if (_htHandler.Contains(strHandlerName))
			{
				return (IAPIParameterHandler)_htHandler[strHandlerName];
			}
			
			string strXpath =
				string.Format(
					"//Configuration/ParameterHandlers/ParameterHandler[@name='{0}']",
					strHandlerName);
			XmlNode node = _document.SelectSingleNode(strXpath);
			if (node!=null)
			{
				// The matched node must carry a type attribute naming a class with a public
				// parameterless constructor. The handler created from it is cached for later
				// calls.
				string s = node.Attributes["type"].Value;
				IAPIParameterHandler handler = ParameterHandlerHelper.NewParameterHandler(s);
				_htHandler[strHandlerName] = handler;
				return handler;
			}

			//如果在本映射文件中没有，则试图在全局映射文件中查找
			return Configer.GetGlobalParameterHandler(name);
		}

		/// <summary>
		/// 获取适配器对象
		/// </summary>
		/// <param name="name">名称</param>
		/// <returns>适配器对象，如果不存在，返回NULL</returns>
		public IBizAdapter GetAdapter(string name)
		{
			if (!_hasInit)
			{throw new Exception("APIRegUnit not Initialize!");}
			// Adapters are built once per name and then shared from the cache. A name absent from
			// the file returns null and is not cached, so each later call queries the document
			// again.
			if (_htAdapter.Contains(name))
			{
				return (IBizAdapter)_htAdapter[name];
			}
			string xpath = string.Format("//Configuration/Adapters/Adapter[@name='{0}']",name);
			XmlNode node = _document.SelectSingleNode(xpath);
			if (node==null) {return null;}

			// The adapter receives this unit as its parent before Init reads its node.
			IBizAdapter adapter = new BizAdapter(this);
			adapter.Init(node);
			_htAdapter[name] = adapter;
			return adapter;
		}

		/// <summary>
		/// 将相对路径转换成绝对路径
		/// </summary>
		private void SetFileAbsolutionPath()
		{
			_file = IOHelper.GetAbsolutionPath(_file);
		}
	}



}

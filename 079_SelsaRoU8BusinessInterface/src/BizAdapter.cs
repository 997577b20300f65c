/*
 * Represents one adapter entry of the configuration. Init reads the name, type, typeinfo and
 * description from the adapter's XML node and keeps the node. GetAPI then searches that node's
 * document for an API element under an Adapter with the same name. Each API is parsed once into a
 * BizAPI and cached by name, and every call returns Copy() of the cached instance. Init must run
 * before GetAPI.
 */
using System;
using System.Collections;
using System.Xml;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters;


namespace SelsaRo.U8.Business.Interface
{
	[ProgId("SelsaRo.U8.Business.Interface.BizAdapter")]
	[Guid("9DEC10FE-69D1-4a2a-8A36-BCAD9FC4A524")]
	[ClassInterface(ClassInterfaceType.None)]
	public class BizAdapter:IBizAdapter
	{
		private bool _hasInit;
		private Hashtable _htAPI;
		private XmlNode _node;
		private string _name;
		private AdapterType _type;
		private string _typeInfo;
		private string _description;
		private IAPIRegUnit _regUnit;
		
		public BizAdapter(IAPIRegUnit regUnit)
		{
			if(regUnit==null)
				throw new ArgumentNullException("IAPIRegUnit");
			_regUnit=regUnit;
			_name="";
			_typeInfo="";
			_typeInfo="";
			// Com is kept when the node has no type attribute.
			_type=AdapterType.Com;
			_description="";			
			_htAPI=new Hashtable();
			_node=null;
			_hasInit=false;
		}

		#region IBizAdapter 成员

		//名字
		public string Name
		{
			get
			{
				return _name;
			}
		}
		//类型
		public AdapterType Type
		{
			get
			{
				return _type;
			}
		}
		public string TypeInfo
		{
			get
			{
				return _typeInfo;
			}
		}
		//描述
		public string Description
		{
			get
			{
				return _description;
			}
		}
		//所属RegUnit
		public IAPIRegUnit RegUnit
		{
			get
			{
				return _regUnit;
			}
		}
		//初始化
		public void Init(XmlNode node)
		{
			if(node==null)
				throw new ArgumentNullException("XmlNode");
			if(node.Attributes["name"]!=null)
				_name=node.Attributes["name"].Value;
			// The type is parsed ignoring case. A value that matches no AdapterType is thrown
			// again as InvalidCastException quoting the attribute.
			try
			{
				if(node.Attributes["type"]!=null)
					_type=(AdapterType)Enum.Parse(typeof(AdapterType),node.Attributes["type"].Value,true);
			}
			catch
			{
				throw new InvalidCastException(string.Format(" Adapter Type :'{0}' is invalid!",node.Attributes["type"].Value));
			}
			if(node.Attributes["typeinfo"]!=null)
				_typeInfo=node.Attributes["typeinfo"].Value   ;
			if(node.Attributes["description"]!=null)
				_description=node.Attributes["description"].Value ;
			_hasInit=true;
			_node=node;
		}

		public IBizAPI GetAPI(string name)
		{
			if(_hasInit==false)
				throw new Exception("BizAdapter is'nt Initialize!");
			// This is a hashtable lookup on string keys, so the cache is case-sensitive.
			if(_htAPI.Contains(name))
				return ((BizAPI)_htAPI[name]).Copy();
			XmlNode node=null;
			// The XPath starts with //, so it searches the whole document of the stored node, not
			// only its children. A match needs the API name and the parent Adapter's name to equal
			// this adapter's name, and the first match is used.
			foreach(XmlNode item in _node.SelectNodes("//Configuration/Adapters/Adapter/API"))
			{
				XmlAttribute apiName=item.Attributes["name"];
				XmlAttribute adapterName=item.ParentNode.Attributes["name"];
				if(apiName!=null && adapterName!=null && apiName.Value==name && adapterName.Value==_name)
				{
					node=item;
					break;
				}
			}
			if(node==null)											//  找不到就返回空
				return null;
			BizAPI newapi=new BizAPI(this);
			newapi.Init(node);
			// Only APIs that were found are cached, so a missing name is searched again on every
			// call.
			_htAPI[name]=newapi;
			return newapi.Copy();
		}

		#endregion
	}
}

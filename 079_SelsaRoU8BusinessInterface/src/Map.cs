/*
 * Describes how one API of an old adapter corresponds to an API of a new adapter. Init reads the
 * adapter names from the parent Adapter element, the API names from the node itself and the
 * parameter pairs from its children. Transform passes the work, with its direction flag, to the
 * map handler the owning registration unit returns for the handler name.
 */
using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Business.Interface
{
	[ProgId("SelsaRo.U8.Business.Interface.Map")]
	[Guid("8ADB16AC-C856-488e-B313-8F8002A136A2")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Map:IMap
	{
		private string _oldAdapterName;
		private string _newAdapterName;
		private string _oldAPIName;
		private string _newAPIName;
		private IParameterMaps _parameterMaps;
		private IMapRegUnit _regUnit;
		private string _handler;
		public Map(IMapRegUnit regUnit)
		{
			if(regUnit==null)
				throw new ArgumentNullException("IMapRegUnit");
			_regUnit=regUnit;
			_newAdapterName="";
			_oldAdapterName="";
			_newAPIName="";
			_oldAPIName="";
			_handler="";
			_parameterMaps=null;
		}

		#region IMap 成员

		public string OldAdapterName
		{
			get
			{
				return _oldAdapterName;
			}
		}

		public string NewAdapterName
		{
			get
			{
				return _newAdapterName;
			}
		}

		public string OldAPIName
		{
			get
			{
				return _oldAPIName;
			}
		}

		public string NewAPIName
		{
			get
			{
				return _newAPIName;
			}
		}

		public IParameterMaps ParameterMaps
		{
			get
			{
				return _parameterMaps;
			}
		}

		public IMapRegUnit RegUnit
		{
			get
			{
				return _regUnit;
			}
		}

		public string Handler
		{
			get
			{
				return _handler;
			}
		}

		public void Init(System.Xml.XmlNode node)
		{
			if(node==null)
				throw new ArgumentNullException("XmlNode","Map.Init's XmlNode is null!");
			// Adapter names are read only when the parent element is named Adapter; otherwise both
			// stay empty.
			if(node.ParentNode!=null && node.ParentNode.Name=="Adapter")
			{
				if(node.ParentNode.Attributes["newname"]!=null)
					_newAdapterName=node.ParentNode.Attributes["newname"].Value;
				if(node.ParentNode.Attributes["name"]!=null)
					_oldAdapterName=node.ParentNode.Attributes["name"].Value;
			}
			if(node.Attributes["newapi"]!=null)
				_newAPIName=node.Attributes["newapi"].Value;
			if(node.Attributes["api"]!=null)
				_oldAPIName=node.Attributes["api"].Value;
			// A new ParameterMaps is created on each Init, replacing any earlier one.
			_parameterMaps=new ParameterMaps();			
			_parameterMaps.Init(node);
		}

		#endregion

		#region IMap 成员


		public void Transform(ref IBizAPI newAPI, ref IBizAPI oldAPI, bool oldToNew)
		{
			// If the registration unit supplies no handler, Transform throws before any parameter
			// is touched.
			IMapHandler mapHandler=RegUnit.GetMapHandler(_handler);
			if(mapHandler==null)
				throw new Exception("the map handler:'"+_handler+"' is invalid!");
			mapHandler.Transform(this,ref newAPI,ref oldAPI,oldToNew);
		}

		#endregion
	}
}

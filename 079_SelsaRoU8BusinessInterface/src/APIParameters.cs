/*
 * Holds an API's parameters, built from the Parameter child elements of an XML node. It finds them
 * by position or by name, ignoring case and surrounding spaces, writes them back as one Parameters
 * block, and checks that required inputs have values. Every parameter it creates shares the API
 * given to the constructor.
 */
using System;
using System.Collections;
using System.Xml;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Business.Interface
{
	[ProgId("SelsaRo.U8.Business.Interface.APIParameters")]
	[Serializable]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5DB71DE7-5126-4798-AA39-5072787ABB6B")]
	public class APIParameters:IAPIParameters
	{
		private IBizAPI _api;
		private ArrayList _alParam;
		public APIParameters(IBizAPI api)
		{
			if(api==null )
				throw new ArgumentNullException("api");
			_alParam=new ArrayList();
			_api=api ;
		}

		#region IAPIParameters 成员

		public IAPIParameter this[string name]
		{
			get
			{
				return GetParameter(name);
			}
		}

		public IAPIParameter this[int index]
		{
			get
			{
				return _alParam[index] as IAPIParameter;
			}
		}
		public int Count
		{
			get
			{
				return _alParam.Count;
			}
		}

		public IAPIParameter GetParameter(string name)
		{
			// This is a linear scan, so the first match wins. Names that are equal after trimming
			// and lowercasing hide the later entries, and an unknown name returns null.
			foreach(IAPIParameter param in _alParam)
				if(param.Name.Trim().ToLower()==name.Trim().ToLower())
					return param;
			return null;
		}

		public bool Contains(string name)
		{
			return this[name]!=null;
		}

		public void Init(System.Xml.XmlNode node)
		{
			if(node==null)
				return;			
			// Clearing first makes a repeated Init replace the list rather than append to it.
			// Comments and elements with other names are skipped.
			_alParam.Clear();
			foreach(object item in node.ChildNodes)
			{
				if(item is XmlElement
					&& ((XmlNode)item).Name=="Parameter")
				{
					APIParameter p=new APIParameter(_api);
					p.Init((XmlNode)item);
					_alParam.Add(p);
				}
			}
		}
		public string ToXml()
		{
			// An empty list gives an empty string, not an empty Parameters element.
			if(_alParam.Count==0)
				return "";
			string xml="<Parameters>";
			foreach(IAPIParameter item in _alParam)
				xml+=item.ToXml();
			xml+="</Parameters>";
			return xml;
		}

		#endregion

		public void Check()
		{
			foreach(IAPIParameter item in _alParam)
			{
				// A parameter fails only if it is not optional, has no value and flows in (In or
				// InOut). A missing Out value is accepted.
				if(item.Optional==false && item.HasValue==false)
				{
					if(item.Direction==APIParameterDirection.In || item.Direction==APIParameterDirection.InOut)
					{
						throw new Exception(string.Format("APIParameter:{0} is null!",item.Name));
					}
				}
			}
		}
	}
}

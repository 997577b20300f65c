/*
 * Holds one parameter of a business API: its name, direction, optionality, type name and current
 * value, read from a Parameter XML node and written back as XML. Values pass through the parameter
 * handler that the owning API's registration unit resolves for the type name, both when they are
 * set and when they are serialised. Init parses the attributes and an optional leading Data child.
 * SetValue stores a value and marks HasValue, and ToXml rebuilds the node's content from the
 * current value.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
namespace SelsaRo.U8.Business.Interface
{
	[Serializable,
	ClassInterface(ClassInterfaceType.None),
	Guid("b64aefdf-452a-461b-a498-c850ce635bec"),
	ProgId("SelsaRo.U8.Business.Interface.APIParameter")]
	public class APIParameter:IAPIParameter
	{
		private IBizAPI _api;
		private XmlNode _node;
		private string _name;
		private APIParameterDirection _direction;
		private bool _optional;
		private bool _beOddProperty;
		private string _description;
		private string _type;
		private object _value;
		private bool _hasValue;


		/// <summary>
		/// Until Init or SetValue runs, a parameter is optional, input-only, untyped and valueless.
		/// api must be non-null because every type conversion reaches its handler through
		/// API.Adapter.RegUnit.
		/// </summary>
		public APIParameter(IBizAPI api)
		{
			if (api==null) {throw new ArgumentNullException("api");}
			
			_name = "";
			_description = "";
			_type = "";
			_direction = APIParameterDirection.In;
			_optional = true;
			_value = null;
			_api = api;
			_hasValue = false;
			_beOddProperty = false;
		}

		public IBizAPI API
		{
			get{return _api;}
		}

		public string Name
		{
			get{return _name;}
		}

		public APIParameterDirection Direction
		{
			get{return _direction;}
		}

		public bool Optional
		{
			get{return _optional;}
		}

		public bool BeOddProperty
		{
			get{return _beOddProperty;}
		}

		public string Description
		{
			get{return _description;}
		}

		public string Type
		{
			get{return _type;}
		}

		public bool HasValue
		{
			get{return _hasValue;}
		}

		public object GetValue()
		{
			return _value;
		}

		public void SetValue(object value)
		{
			// A null value is stored as it is and still sets HasValue, so HasValue being true does
			// not mean the value is non-null.
			if (value!=null)
			{
				// Conversion is best-effort: any exception from the handler lookup, GetType or
				// ConvertTo is caught, and the unconverted value is stored. A null handler also
				// leaves the value unchanged.
				try
				{
					IAPIParameterHandler parameterHandler = 
						API.Adapter.RegUnit.GetParameterHandler(_type);

					if (parameterHandler!=null)
					{
						Type type = parameterHandler.GetType(_type);
						if (!type.IsInstanceOfType(value))
						{
							value = parameterHandler.ConvertTo(value,type);
						}
					}

				}	catch{}
			}
			_value = value;
			_hasValue = true;
		}

		public void Init(XmlNode node)
		{
			// Absent attributes keep their constructor defaults. direction is matched
			// case-insensitively against the enum names, while optional and beOddProperty must
			// parse as booleans or Init throws FormatException.
			if (node.Attributes["name"]!=null)
			{_name = node.Attributes["name"].Value;}

			if (node.Attributes["direction"]!=null)
			{_direction = (APIParameterDirection)Enum.Parse(typeof(APIParameterDirection),node.Attributes["direction"].Value,true);}

			if (node.Attributes["optional"]!=null)
			{_optional = System.Convert.ToBoolean(node.Attributes["optional"].Value);}

			if (node.Attributes["description"]!=null)
			{ _description = node.Attributes["description"].Value;}

			if (node.Attributes["beOddProperty"]!=null)
			{ _beOddProperty = bool.Parse(node.Attributes["beOddProperty"].Value);}
			
			if (node.Attributes["type"]!=null)
			{_type = node.Attributes["type"].Value;}

			// Only the first child is examined, and only when it is an element named Data. Its
			// InnerXml, which is markup and not just text, becomes the value.
			if (node.FirstChild != null && 
				node.FirstChild.Name == "Data"
				&& node.FirstChild is XmlElement)
			{
				string data = node.FirstChild.InnerXml;
				
				if (_type.Trim()=="")
				{
					SetValue(data);
				}
				else
				{
					// This path has no catch, so a missing handler or a failed conversion makes
					// Init throw before _node is stored.
					IAPIParameterHandler parameterHandler = 
						API.Adapter.RegUnit.GetParameterHandler(_type);
					SetValue(parameterHandler.ConvertTo(data,parameterHandler.GetType(_type)));
				}
			}
			
			// The node is kept so that ToXml rewrites it in place and keeps its attributes.
			_node = node;
		}

		public string ToXml()
		{
			// A parameter never initialised from XML gets a fresh Parameter element in a new
			// document, with no name or other attributes.
			if (_node == null)
			{
				XmlDocument doc = new XmlDocument();
				_node = doc.CreateElement("Parameter");
				doc.AppendChild(_node);
			}

			// Clearing InnerXml removes every child, including a previous Data element. With no
			// value, the node is emitted empty.
			_node.InnerXml = "";
			if (HasValue && _value!=null)
			{
				XmlNode data = _node.OwnerDocument.CreateElement("Data");
				// Untyped values are written with ToString as raw inner XML, so a string holding
				// markup becomes child nodes rather than escaped text.
				if (_type.Trim()=="")
				{
					data.InnerXml = _value.ToString();
				}
				else
				{
					IAPIParameterHandler parameterHandler = 
						API.Adapter.RegUnit.GetParameterHandler(_type);
					// Typed values are converted by the handler, and the cast requires ConvertTo
					// to return a string.
					data.InnerXml = (string)parameterHandler.ConvertTo(_value,typeof(string));
				}
				
				_node.AppendChild(data);
			}
			return _node.OuterXml;
		}
	}
}

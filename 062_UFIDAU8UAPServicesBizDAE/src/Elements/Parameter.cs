/*
 * Describes one named, typed parameter with a default value and descriptions in several languages,
 * and converts it to and from a <Parameter> XML element. Deserialize reads the attributes first,
 * so DataType is known before the DefaultValue child text is converted to that type with
 * DataTypeUtil. Serialize writes the attributes and adds a nested DefaultValue element only when a
 * default exists; otherwise it self-closes the element. The IXmlFormatter members hold the owner,
 * XPath and secondary-development state, and a blank project number is taken from the owner.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{	
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.Parameter")]
	[Guid("9A48E6C5-1F0E-4895-8B3A-50E77E3DA667")]
	[Serializable]
	public class Parameter : IXmlFormatter
	{
				private string _name;

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		private object _defaultValue;

		public object DefaultValue
		{
			get
			{
				return _defaultValue;
			}
			set
			{
				_defaultValue = value;
			}
		}

		private string _description;

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
			}
		}

		
		private string _descriptionCN;
		public string DescriptionCN
		{
			// When no Chinese description is set (null or ""), the getter returns _description
			// instead. For example, with _descriptionCN "" and _description "Amount" it returns
			// "Amount", and Serialize writes that value into descriptionCN.
			get 
			{
				if(this._descriptionCN == null || this._descriptionCN == "" )
				{
					if(this._description != "")
					{
						return this._description;
					}
				}
				return this._descriptionCN; 
			}
			set { this._descriptionCN = value; }
		}
		
		
		private string _descriptionTW;
		public string DescriptionTW
		{
			get { return _descriptionTW; }
			set { _descriptionTW = value; }
		}
		
		private string _descriptionUS;
		public string DescriptionUS
		{
			get { return _descriptionUS; }
			set { _descriptionUS = value; }
		}

		private DataTypeEnum _dataType;

		public DataTypeEnum DataType
		{
			get
			{
				return _dataType;
			}
			set
			{
				_dataType = value;
			}
		}

		private string _xpath;
		private ArrayList _secDevItems;
		private IXmlFormatter _owner;
		private string _secDevProjectNo;
		private bool _includeSecDevInfo;
		
		/// <summary>
		/// Defaults to an Object-typed parameter with an empty name, an empty default value and an
		/// empty description.
		/// </summary>
		public Parameter():this("",DataTypeEnum.Object,"","")
		{
		}

		/// <summary>
		/// DefaultValue keeps the given string as is. Deserialize later replaces it with the value
		/// converted to DataType.
		/// </summary>
		public Parameter(string name, DataTypeEnum dataType, string defaultValue, string description)   
		{
			_includeSecDevInfo = true;
			_secDevItems = new ArrayList();
			_secDevProjectNo = "";
			_xpath = "";
			this.DefaultValue = defaultValue;
			this.Name = name;
			this.Description = description;
			this.DataType = dataType;
		}

        #region IXmlFormatter Members

        IXmlFormatter IXmlFormatter.Owner
        {
            get
            {
                return _owner;
            }
            set
            {
                _owner = value;
            }
        }

        string IXmlFormatter.XPath
        {
            get
            {
               return _xpath;
            }
            set
            {
                _xpath = value;
            }
        }

        ArrayList IXmlFormatter.SecDevItems
        {
            get
            {
                return _secDevItems;
            }
            set
            {
                _secDevItems = value;
            }
        }

        string IXmlFormatter.SecDevProjectNo
        {
            get
            {
                // Null, empty and whitespace-only values count as unset, so the owner's number is
                // used, or "" when there is no owner.
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    //the owner is null N/A.
                    if (((IXmlFormatter)this).Owner != null)
                    {
                        return ((IXmlFormatter)this).Owner.SecDevProjectNo;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return _secDevProjectNo;
                }
            }
            set
            {
                _secDevProjectNo = value;
            }
        }

        bool IXmlFormatter.IncludeSecDevInfo
        {
            get
            {
                return _includeSecDevInfo;
            }
            set
            {
                _includeSecDevInfo = value;
            }
        }

        public void Deserialize(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // Setting XmlResolver to null stops LoadXml from resolving external resources such as
            // DTDs before the root element goes to Deserialize(XmlNode).
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            this.Deserialize(doc.DocumentElement);
        }

		public void Deserialize(XmlNode node)
		{
			// Each attribute is optional. A missing attribute leaves the current property value in
			// place, such as the constructor default.
			if(node.Attributes["name"] != null)
			{
				this.Name = node.Attributes["name"].Value;
			}
			if(node.Attributes["dataType"] != null)
			{
				this.DataType = DataTypeUtil.Parse(node.Attributes["dataType"].Value);
			}

			if(node.Attributes["description"] != null)
			{
				this.Description = node.Attributes["description"].Value;
			}
            
			
			if(node.Attributes["descriptionCN"] != null)
			{
				this.DescriptionCN = node.Attributes["descriptionCN"].Value;
			}

			if(node.Attributes["descriptionTW"] != null)
			{
				this.DescriptionTW = node.Attributes["descriptionTW"].Value;
			}

			if(node.Attributes["descriptionUS"] != null)
			{
				this.DescriptionUS = node.Attributes["descriptionUS"].Value;
			}

			
			// Only the first child node is checked, so a DefaultValue element must come first
			// among the children to be read.
			if(node.ChildNodes.Count >0 && node.ChildNodes[0].Name == "DefaultValue")
			{
                string _value = node.ChildNodes[0].InnerText;
                // A blank default keeps the previous DefaultValue and ends the method. Nothing
                // follows this block, so no other reading is skipped.
                if (_value.Trim() == "")
                {
                    return;
                }
				// Any conversion failure is replaced by an exception naming the parameter and the
				// raw text. For example, Parameter:'Qty' default value:'abc' is invalid! is thrown
				// when 'abc' fails to convert to DataType.
				try 
				{
					this.DefaultValue = DataTypeUtil.ConvertTo(
						node.ChildNodes[0].InnerText,this.DataType);
				}
				catch
				{
					string error = string.Format(
						"Parameter:'{0}' default value:'{1}' is invalid!",Name,_value);
					throw new Exception(error);
				}
			}
		}

		public string Serialize()
		{
			string xml = 
				"<Parameter name=\"{0}\" dataType=\"{1}\" description=\"{2}\" descriptionCN=\"{3}\" " +
				"descriptionTW=\"{4}\" descriptionUS=\"{5}\"";
			string xml1;
			string defVal;
			
			xml1 = string.Format(xml,this.Name,
				this.DataType,
				XmlEncodingUtil.Encode(Description),
				XmlEncodingUtil.Encode(DescriptionCN),
				XmlEncodingUtil.Encode(DescriptionTW),
				XmlEncodingUtil.Encode(DescriptionUS));
           
			// A null default produces a self-closing element. Any other value closes the element
			// after a DefaultValue child.
			if(DefaultValue != null)
			{
				// String defaults are cast to string and XML-encoded. Other types are written
				// through string.Format's formatting of the value.
				if(this.DataType == DataTypeEnum.String)
				{
					string tmpVal = string.Format("<DefaultValue>{0}</DefaultValue>",
						XmlEncodingUtil.Encode((string)DefaultValue));
					xml1 += string.Format(">{0}</Parameter>\r\n",tmpVal);
				}
				else
				{
				    defVal = 
					    string.Format("<DefaultValue>{0}</DefaultValue>",DefaultValue);
				    xml1 += string.Format(">{0}</Parameter>\r\n",defVal);
				}
			}
			else
			{
				xml1 += "/>\r\n";
			}
			return xml1;
		}

        #endregion
    }
}

/*
 * Describes a link between a property of one data source and a property of a referenced data
 * source, and converts it to and from a Relation XML element whose optional child holds a
 * RelationCustomSetting. Its secondary-development project number falls back to the owner's when
 * left blank, so relations nested under an IXmlFormatter owner inherit it. ToString and
 * GetHashCode both build on the four alias and property strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Collections;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// Summary description for DataSourceRelation.
	/// </summary>
	[Serializable]
	[Guid("700B3B2E-1CDE-4d63-9175-C8821F0927BD")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRelation")]
    public class DataSourceRelation : IXmlFormatter
	{
        #region"私有成员变量"

        private string _dataSourceAlias;
		private string _propertyName;
		private string _referenceDataSourceAlias;
		private string _referencePropertyName;
		/// <summary>
		/// Created in the constructor and only changed in place, since the property has no setter.
		/// </summary>
		private RelationCustomSetting _customSetting;
		private string _xpath;
        private ArrayList _secDevItems;
        private string _secDevProjectNo;
        private bool _includeSecDevInfo;
        /// <summary>
        /// Parent in the IXmlFormatter hierarchy, consulted here as the fallback source of
        /// SecDevProjectNo.
        /// </summary>
        private IXmlFormatter _owner;
		#endregion

		#region "公共属性"
	
		/// <summary>
		/// Gets or sets the value that indicating the owner DataSource alias of the current field.
		/// </summary>
		public string DataSourceAlias
		{
            get { return _dataSourceAlias; }
            set { _dataSourceAlias = value; }
        }

		/// <summary>
		/// Gets or sets the current field of two related fields.
		/// </summary>
		public string PropertyName
        {
            get {return _propertyName;}
            set  {_propertyName=value;}
        }

		/// <summary>
		/// Gets or sets the value that indicating the owner DataSource alias of the referenced field.
		/// </summary>
		public string ReferenceDataSourceAlias
        {
            get {return _referenceDataSourceAlias;}
            set {_referenceDataSourceAlias=value;}
        }

		/// <summary>
		/// Gets or sets the referenced field of two related fields.
		/// </summary>
		public string ReferencePropertyName
        {
            get {return _referencePropertyName;}
            set {_referencePropertyName=value;}
        }

	

		/// <summary>
		/// Gets the value that indicating the relcustomsetting of the current DataSourceRelation object.
		/// </summary>
		public RelationCustomSetting CustomSetting
		{
            get { return _customSetting; }

        }

        #endregion

        #region "内部成员"
        /// <summary>
        /// implement the interface.
        /// </summary>
        IXmlFormatter IXmlFormatter.Owner
        {
            get { return this._owner; }
            set { this._owner = value; }
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
        string IXmlFormatter.XPath
        {
            get { return _xpath; }
            set { _xpath = value; }
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
        ArrayList IXmlFormatter.SecDevItems
        {
            get { return _secDevItems; }
            set { _secDevItems = value; }
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
        string IXmlFormatter.SecDevProjectNo
        {
            get
            {
                // A null or whitespace-only value defers to the owner, which may itself defer
                // further up; with no owner the result is "". Example: own value " " with an owner
                // returning "P01" gives "P01".
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    if ((this as IXmlFormatter).Owner != null)
                        return (this as IXmlFormatter).Owner.SecDevProjectNo;
                    else
                        return "";
                }

                return _secDevProjectNo;
            }
            set { _secDevProjectNo = value; }
        }

        /// <summary>
        /// implement the interface.
        /// </summary>
        bool IXmlFormatter.IncludeSecDevInfo
        {
            get { return _includeSecDevInfo; }
            set { _includeSecDevInfo = value; }
        }
        #endregion

        #region "构造函数"
        public DataSourceRelation()
			:this("",  "", "", "")
		{}

		public DataSourceRelation(string dataSourceAlias, string propertyName, string referenceDataSourceAlias, string referencePropertyName)
		{
            // Secondary-development info is included by default, and the parameterless constructor
            // leaves all four alias and property strings as "".
            _includeSecDevInfo = true;
            _secDevItems = new ArrayList();
			_secDevProjectNo="";
			_xpath="";

			this.DataSourceAlias = dataSourceAlias;
			this.PropertyName = propertyName;
			this.ReferenceDataSourceAlias = referenceDataSourceAlias;
			this.ReferencePropertyName = referencePropertyName;			
			this._customSetting = new RelationCustomSetting();
			// Disabled by default, so Serialize writes a self-closing element until something
			// enables the setting.
			this._customSetting.Enable =false;
		}
		#endregion

		#region "公共方法"
		public void Deserialize(string xml)
		{
			XmlDocument doc = new XmlDocument();
			// LoadXml throws on malformed input, and the document element is read as the relation
			// node.
			doc.LoadXml(xml);
			this.Deserialize(doc.DocumentElement);
		}
		
		public void Deserialize(XmlNode node)
		{
			// Each attribute is copied only when present, so missing ones keep their current
			// values; the "refrence" spellings must match what Serialize writes.
			if (node.Attributes["dataSource"]!=null)
				this.DataSourceAlias = node.Attributes["dataSource"].Value;
			if (node.Attributes["property"]!=null)
				this.PropertyName = node.Attributes["property"].Value;
			if (node.Attributes["refrenceDataSource"]!=null)
				this.ReferenceDataSourceAlias = node.Attributes["refrenceDataSource"].Value;
			if (node.Attributes["refrenceProperty"]!=null)
				this.ReferencePropertyName = node.Attributes["refrenceProperty"].Value;

            foreach (XmlNode childNode in node.ChildNodes)
            {
                // Only an element named exactly "CustomSetting" is handed to the setting's own
                // Deserialize; text, comments and other elements are ignored.
                if (childNode.Name == "CustomSetting" && childNode is XmlElement)
                    this.CustomSetting.Deserialize(childNode);
            }			
		}
	
		public string Serialize()
		{
			string str = "<Relation dataSource=\"{0}\" property=\"{1}\" refrenceDataSource=\"{2}\" refrenceProperty=\"{3}\"";
            string xml = string.Format(str,this.DataSourceAlias,this.PropertyName,this.ReferenceDataSourceAlias,this.ReferencePropertyName);
			// Example: aliases "A" and "B", properties "id" and "aid", setting disabled, give
			// <Relation dataSource="A" property="id" refrenceDataSource="B"
			// refrenceProperty="aid"/> followed by CRLF; when enabled, the setting's XML is placed
			// inside the element before a closing </Relation> tag.
			if (!this.CustomSetting.Enable)
				xml+="/>\r\n";
			else
                xml+=string.Format(">{0}</Relation>\r\n",this.CustomSetting.Serialize());
			return xml;
		}

		public override int GetHashCode()
		{
			// Lowercasing the ToString text makes relations that differ only in letter case share
			// a hash code.
			return this.ToString().ToLower().Trim().GetHashCode();
		}

		public override string ToString()
		{		
			return string.Format("dataSource={0}property={1}refrenceDataSource={2}refrenceProperty={3}",
							 this.DataSourceAlias,
							 this.PropertyName,
                             this.ReferenceDataSourceAlias,
							 this.ReferencePropertyName);
		}

		#endregion	
	}
}

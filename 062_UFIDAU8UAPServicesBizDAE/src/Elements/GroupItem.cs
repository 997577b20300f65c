/*
 * Describes one grouping entry as a data-source alias plus a property name and round-trips it
 * through a single Group XML element. The element's property attribute holds both parts, which
 * AssembliedNameUtil joins and splits. The IXmlFormatter members are implemented explicitly, so
 * they are reachable only through an IXmlFormatter reference. They carry the node's xpath, a list
 * of secondary items, an include flag, and a project number that falls back to the owner's when
 * left blank. The parameterless constructor sets only the two names, while the two-argument one
 * also initialises the xpath, list, project number and flag.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.InteropServices;
using UFIDA.U8.UAP.Services.BizDAE;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements	
{
	/// <summary>
	/// 分组描述类
	/// </summary>
	[Serializable]
	[Guid("C27346A8-8E14-45c3-A2D3-167507D7004A"), ClassInterface(ClassInterfaceType.AutoDual),
	ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.GroupItem")]
	public class GroupItem: IXmlFormatter
	{
		/// <summary>
		/// Deserialize fills this field directly through ref, bypassing the DataSourceAlias setter.
		/// </summary>
		private string _dataSourceAAlias;
		private string _propertyName;
 
        private string _xpath;
        private ArrayList _secDevItems;

        private string _secDevProjectNo;
        private bool _includeSecDevInfo;

        /// <summary>
        /// Parent formatter consulted when this item's own project number is blank.
        /// </summary>
        private IXmlFormatter _owner;

        /// <summary>
        /// 获取/sets 数据源相对于它所在的Entity的相对名称
        /// </summary>
        public string DataSourceAlias
        {
            get { return _dataSourceAAlias; }
            set { _dataSourceAAlias = value; }
        }

        /// <summary>
        /// 获取/sets 此数据源对应的实体或者视图的实际名称
        /// </summary>
        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }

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

        System.Collections.ArrayList IXmlFormatter.SecDevItems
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
                // Blank means null, empty or whitespace only; for example, an own value of "  "
                // with an owner reporting "P1" yields "P1".
                if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
                {
                    if (((IXmlFormatter)this).Owner != null)
                    {
                        return (((IXmlFormatter)this).Owner).SecDevProjectNo;
                    }
                    else
                    {
                        // With no owner to ask, a blank number reads as an empty string rather
                        // than null.
                        return "";
                    }
                }

                return _secDevProjectNo;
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

        /// <summary>
        /// 构造函数
        /// </summary>
        public GroupItem()
        {
            DataSourceAlias = "";
            PropertyName = "";
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataSourceAAlias">Alias</param>        
        /// <param name="propertyName">PropertyName</param>
        public GroupItem(string dataSourceAAlias, string propertyName)
        {
            _includeSecDevInfo = true;
            _secDevItems = new ArrayList();
            _secDevProjectNo = "";
            _xpath = "";

            DataSourceAlias = dataSourceAAlias;
            PropertyName = propertyName;
        }

        public void Deserialize(string xml)
        {
            // Parses the string as a whole document and passes its root element to the node
            // overload, so the input must be well-formed XML with one root.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xml);
            Deserialize(xmldoc.DocumentElement);
        }

        public void Deserialize(XmlNode node)
        {
            // When the attribute is missing, both names keep their current values.
            if (node.Attributes["property"] != null)
            {
                AssembliedNameUtil.ParseName(node.Attributes["property"].Value, ref _dataSourceAAlias, ref _propertyName);
            }
        }

        /// <summary>
        /// serialized xml string
        /// </summary>
        /// <returns>serialized xml string</returns>
        public string Serialize()
        {
            // The result starts with a space and has no line break; the attribute value is the two
            // names combined by AssemblyName, from the same utility whose ParseName reads it back
            // in Deserialize.
            return string.Format(" <Group property=\"{0}\"/>", AssembliedNameUtil.AssemblyName(DataSourceAlias, PropertyName));
        }
	}
}

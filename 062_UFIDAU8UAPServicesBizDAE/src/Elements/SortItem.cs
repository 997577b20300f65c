namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	using System;
	using System.Xml;
	using System.Collections;
	using System.Runtime.InteropServices;

	/// <summary>
	/// <CSCD_Class name="SortItem" group="DataObject">
	///		<CSCD_Desc>
	///			<Abstract>
	///				This is a class which represents a sort operation.
	///				<b>DataSourceAlias</b>: The queryist alias;<b>PropertyName</b>
	///				:The property name which the sort operation use;
	///				<b>Value</b>: SortValueEnum enum value (asc or desc).
	///				
	///			</Abstract>
	///			<Uasge>
	///			</Uasge>
	///			<Remarks>
	///				None
	///			</Remarks>
	///		</CSCD_Desc>
	///	</CSCD_Class>
	/// </summary>
	[Serializable, ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.SortItem"), Guid("40917355-A247-4b5c-9044-F2F26F1FE181"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class SortItem : IXmlFormatter
	{
		private string _dataSourceAlias;
		private string _propertyName;
		private SortValueEnum _value;
		private string _xpath;
		private ArrayList _secDevItems;
		private string _secDevProjectNo;
		private bool _includeSecDevInfo;
		private IXmlFormatter _owner;

		public string DataSourceAlias
		{
			set { _dataSourceAlias = value; }
			get { return _dataSourceAlias; }
		}

		public string PropertyName
		{
			set { _propertyName = value; }
			get { return _propertyName; }
		}

		public SortValueEnum Value
		{
			set { _value = value; }
			get { return _value; }
		}

		#region IXmlFormatter overrides
		IXmlFormatter IXmlFormatter.Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}

		string IXmlFormatter.XPath
		{
			get { return _xpath; }
			set { _xpath = value; }
		}

		ArrayList IXmlFormatter.SecDevItems
		{
			get { return _secDevItems; }
			set { _secDevItems = value; }
		}

		/// <summary>
		/// A null or blank own value falls back to the owner's value, and to "" when there is no
		/// owner. Example: own "" with owner "P1" gives "P1".
		/// </summary>
		string IXmlFormatter.SecDevProjectNo
		{
			get 
			{ 
				if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
				{
					if (((IXmlFormatter)this).Owner != null)
						return ((IXmlFormatter)this).Owner.SecDevProjectNo;
					else
						return "";
				}
				else
				{
					return _secDevProjectNo;
				}
			}
			set { _secDevProjectNo = value; }
		}

		bool IXmlFormatter.IncludeSecDevInfo
		{
			get { return _includeSecDevInfo; }
			set { _includeSecDevInfo = value; }
		}
		#endregion

		/// <summary>
		/// A parameterless default constructor.
		/// </summary>
		public SortItem() : this("", "", SortValueEnum.Asc)
		{			
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="dataSourceAlias">The queryist alias.</param>
		/// <param name="propertyName">The property name to sort the results.</param>
		/// <param name="value">The sort operation value which come from 
		/// the SortValueEnum enum type.</param>
		public SortItem(string dataSourceAlias, string propertyName, SortValueEnum value)
		{
			// Sets the IXmlFormatter bookkeeping to non-null values so callers can use it at once.
			// IncludeSecDevInfo starts as true.
			this._includeSecDevInfo = true;
            this._secDevItems = new ArrayList();
            this._secDevProjectNo = "";
            this._xpath = "";

			_dataSourceAlias = dataSourceAlias;
			_propertyName = propertyName;
			_value = value;
		}

		/// <summary>
		/// 从Xml反序列化对象.
		/// </summary>
		public void Deserialize(string xml)
		{
			XmlDocument doc = new XmlDocument();
			// Malformed XML throws XmlException. Only the document element is read.
			doc.LoadXml(xml);
			Deserialize(doc.DocumentElement);
		}

        /// <summary>
		/// 从 DOM 节点反序列化对象.
		/// </summary>
		public void Deserialize(XmlNode node)
		{
			// The node is cast to XmlElement, so passing any other node kind throws
			// InvalidCastException. The element name is not checked. A missing attribute keeps the
			// current value.
			if (((System.Xml.XmlElement)node).Attributes["property"] != null)
			{
				// ParseName fills both DataSourceAlias and PropertyName from the single combined
				// attribute through ref.
				AssembliedNameUtil.ParseName(((System.Xml.XmlElement)node).Attributes["property"].Value, ref _dataSourceAlias, ref _propertyName);
			}
			if (((System.Xml.XmlElement)node).Attributes["value"] != null)
			{
				// The parse ignores case, so "desc" and "Desc" both work. An unknown name throws
				// ArgumentException.
				_value = (SortValueEnum)Enum.Parse(typeof(SortValueEnum), ((System.Xml.XmlElement)node).Attributes["value"].Value, true);
			}
		}

		/// <summary>
		/// 序列化为Xml格式的字符串.
		/// </summary>
		/// <returns></returns>
		public string Serialize()
		{
			// Alias and property are combined into one attribute with
			// AssembliedNameUtil.AssemblyName, and the sort value is written by enum name.
			return string.Format(@"<Sort property=""{0}"" value=""{1}""/>",AssembliedNameUtil.AssemblyName(this.DataSourceAlias,this.PropertyName),this.Value);
		}
	}
}

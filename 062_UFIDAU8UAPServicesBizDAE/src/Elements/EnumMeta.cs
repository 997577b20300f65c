/*
 * Holds one enumeration definition read from XML: its id, type, name and a value-to-caption table,
 * plus project, product and language codes set by the caller. Deserialize fills the object from an
 * XML string or node, while Serialize is not supported and throws. The IXmlFormatter members keep
 * owner, XPath and project-number bookkeeping; when the project number is blank, it falls back to
 * the owner's.
 */
using System;
using System.Xml;
using System.Collections;

using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// EnumMeta 的摘要说明。
	/// </summary>
	[Guid("ABEABEE4-48CB-465e-ADEE-5C84905BF546")]	
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.EnumMeta")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class EnumMeta: IXmlFormatter
	{
			#region 属性 
		/// <summary>
		/// EnumId
		/// </summary>
		private string _enumID;
		public string EnumID
		{
			get{ return _enumID; }
			set{ _enumID = value; }
		}

		/// <summary>
		/// 所属工程代码。
		/// </summary>
		private string _projectNo;
		public string ProjectNo
		{
			get{ return _projectNo; }
			set{ _projectNo = value; }
		}

		/// <summary>
		/// 所属产品代码。
		/// </summary>
		private string _subNo;
		public string SubNo
		{
			get{ return _subNo; }
			set{ _subNo = value; }
		}
		
		/// <summary>
		/// 语言。
		/// </summary>
		private string _languageID;
		public string LanguageID
		{
			get{ return _languageID; }
			set{ _languageID = value; }
		}

		/// <summary>
		/// 枚举类型（Multi Checkbox Radio）。
		/// </summary>
		private string _enumType;
		public string EnumType
		{
			get{ return _enumType; }
			set{ _enumType = value; }
		}

		/// <summary>
		/// 枚举的名称。
		/// </summary>
		private string _name;
		public string Name
		{
			get{ return _name; }
			set{ _name = value; }
		}

		/// <summary>
		/// 枚举项集合。
		/// </summary>
		private VBHashtable _enumItems;
		/// <summary>
		/// Returns the table itself, so callers change items through it. Deserialize adds to the
		/// table without clearing it, so repeated calls merge entries.
		/// </summary>
		public VBHashtable EnumItems
		{
			get{ return _enumItems;}
		}
		#endregion 属性

		#region IXmlFormatter 成员

		private IXmlFormatter _owner;
		private string _xpath;
		private ArrayList _secDevItems;
		private string _secDevProjectNo;
		private bool _includeSecDevInfo;

		IXmlFormatter IXmlFormatter.Owner
		{
			get{ return _owner; }
			set{ _owner = value; }
		}
		string IXmlFormatter.XPath
		{
			get{ return _xpath; }
			set{ _xpath = value; }
		}

		ArrayList IXmlFormatter.SecDevItems
		{
			get{ return _secDevItems; }
			set{ _secDevItems = value; }
		}

		string IXmlFormatter.SecDevProjectNo
		{
			get
			{
				// A blank own value defers to the owner's SecDevProjectNo; with no owner, the
				// empty string is returned.
				if(_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
				{
					if(((IXmlFormatter)this).Owner != null)
						return ((IXmlFormatter)this).Owner.SecDevProjectNo;
					else
						return "";
				}
				else
					return _secDevProjectNo;
			}
			set{ _secDevProjectNo = value; }
		}

		bool IXmlFormatter.IncludeSecDevInfo
		{
			get{ return _includeSecDevInfo; }
			set{ _includeSecDevInfo = value; }
		}
		#endregion

		#region 构造函数和方法

		/// <summary>
		/// Unlike the six-argument constructor, this one leaves _secDevItems and _secDevProjectNo
		/// null and _includeSecDevInfo false. The SecDevProjectNo getter still handles the null.
		/// </summary>
		public EnumMeta()
		{
			EnumID = "";
			EnumType = "";
			LanguageID = "";
			Name = "";
			ProjectNo = "";
			SubNo = "";
			_enumItems = new VBHashtable();
		}

		public EnumMeta(string enumId, string languageId, string projectNo, string subNo, string name, string enumType)
		{
			_includeSecDevInfo = true;
			_secDevItems = new ArrayList();
			_secDevProjectNo = "";
			_xpath = "";
			EnumID = enumId;
			LanguageID = languageId;
			ProjectNo = projectNo;
			SubNo = subNo;
			Name = name;
			EnumType = enumType;
			_enumItems = new VBHashtable();
		}

		public void Deserialize(string xml)
		{
			XmlDocument doc = new XmlDocument();
			// Malformed XML throws XmlException from LoadXml. Only the root element is parsed.
			doc.LoadXml(xml);

			this.Deserialize(doc.DocumentElement);
		}

		/// <summary>
		/// The node must carry attributes, because its Attributes collection is indexed without a
		/// null check.
		/// </summary>
		public void Deserialize(XmlNode node)
		{
			// The id comes from the given node itself, and the enum definition is the first
			// enumdef/enum at or below that node.
			if(node.Attributes["id"] != null)
				this.EnumID = node.Attributes["id"].Value;
			// A missing id attribute leaves EnumID as it was. Only the first match is used; if
			// there is none, the method returns with type, name and items untouched.
			string xpath = "descendant-or-self::enumdef/enum";
			XmlNode enumDefNode = node.SelectSingleNode(xpath);
			if(enumDefNode == null) return;
			if(enumDefNode.Attributes["type"] != null)
				this.EnumType = enumDefNode.Attributes["type"].Value;
			if(enumDefNode.Attributes["name"] != null)
				this.Name = enumDefNode.Attributes["name"].Value;
			// Only element children count, and an enumitem without both value and caption is
			// skipped. A repeated value overwrites the earlier caption. For example, <enumitem
			// value="1" caption="Yes"/> sets EnumItems["1"] to Yes. An otheritem caption is stored
			// under the fixed key otheritem, which an enumitem with that value would share.
			foreach(XmlNode childNode in enumDefNode.ChildNodes)
			{
				if(childNode is XmlElement)
				{
					if(childNode.Name == "enumitem" 
						&& childNode.Attributes["value"] != null
						&& childNode.Attributes["caption"] != null)
						this.EnumItems[childNode.Attributes["value"].Value] = childNode.Attributes["caption"].Value;
					else if(childNode.Name == "otheritem" && childNode.Attributes["caption"] != null)
						this.EnumItems["otheritem"] = childNode.Attributes["caption"].Value;
				}
			}
		}
        
		public string Serialize()
		{
			throw new NotSupportedException();
		}
		#endregion
	}
}

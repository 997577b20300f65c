/*
 * Describes one row-authorization rule for an entity property: the business object, function and
 * class codes it uses, whether it is valid, and whether null values count as authorized. It
 * round-trips through a single RowAuthInfo XML element and can be cloned. It implements
 * IXmlFormatter explicitly to carry an owner, an XPath and secondary-development items. A blank
 * SecDevProjectNo is inherited from the owner chain.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{	
	#region RowAuthInfo 类的定义
	/// <summary>
	/// RowAuthInfo 的摘要说明。
	/// </summary>
	[Serializable]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.RowAuthInfo")]
	[Guid("9D430ED5-1619-4e41-8375-69285F48BE91")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class RowAuthInfo : IXmlFormatter,ICloneable
	{
		private string _rowAuthID;
		private string _entityAlias;
		private string _propertyName;
		private string _authBusObId;
		private string _authFunctionId;
		private string _authClassCode;
		private bool _valid;
		private bool _nullIsAuthed;
		
		private string  _xpath;
		private ArrayList _secDevItems;
		private string _secDevProjectNo;
		private bool _includeSecDevInfo;
		private IXmlFormatter _owner;

		#region 属性

		public string RowAuthID
		{
			get
			{
				return _rowAuthID;
			}
			set
			{
				_rowAuthID = value;
			}
		}

		public string EntityAlias
		{
			get
			{
				return _entityAlias;
			}
			set
			{
				_entityAlias = value;
			}
		}

		public string PropertyName
		{
			get
			{
				return _propertyName;
			}
			set
			{
				_propertyName = value;
			}
		}

		public string AuthBusObId
		{
			get
			{
				return _authBusObId;
			}
			set
			{
				_authBusObId = value;
			}
		}

		public string AuthFunctionId
		{
			get
			{
				return _authFunctionId;
			}
			set
			{
				_authFunctionId = value;
			}
		}

		public string AuthClassCode
		{
			get
			{
				return _authClassCode;
			}
			set
			{
				_authClassCode = value;
			}
		}

		public bool Valid
		{
			get
			{
				return _valid;
			}
			set
			{
				_valid = value;
			}
		}

		public bool NullIsAuthed
		{
			get
			{
				return _nullIsAuthed;
			}
			set
			{
				_nullIsAuthed = value;
			}
		}
		#endregion
		#region 接口 IXMLFormat 的实现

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
			{return _secDevItems;}
			set
			{_secDevItems = value;}
		}

		/// <summary>
		/// A null or blank own value defers to the owner, which may itself defer further up the
		/// chain; a blank own value with an owner holding P1 gives P1. With no owner the result is
		/// empty.
		/// </summary>
		string IXmlFormatter.SecDevProjectNo
		{
			get
			{
				if(this._secDevProjectNo == null || this._secDevProjectNo.Trim() == "" )
					if(((IXmlFormatter)this).Owner != null)
						return ((IXmlFormatter)this).Owner.SecDevProjectNo;
					else
						return "";
				else
					return this._secDevProjectNo;
			}
			set
			{this._secDevProjectNo=value;}
		}

		bool IXmlFormatter.IncludeSecDevInfo
		{
			get
			{
				return this._includeSecDevInfo;
			}
			set
			{
				this._includeSecDevInfo = value;
			}
		}
		#endregion

		
		
		#region-- RowAuthInfo 构造函数 
		/// <summary>
		/// Defaults every text value to empty and Valid to true.
		/// </summary>
		public RowAuthInfo() : this("","","","","","",true)
		{
			
		}

		/// <summary>
		/// Leaves RowAuthID and EntityAlias empty.
		/// </summary>
		public RowAuthInfo(string property,string authBusObId,string authClassCode,string authFunctionId,bool valid) : this("","",property,authBusObId,authClassCode,authFunctionId,valid)
		{
			
		}

		/// <summary>
		/// Every instance starts with the include flag true, an empty item list, an empty project
		/// number and an empty XPath. NullIsAuthed always starts false, whatever the arguments.
		/// </summary>
		public RowAuthInfo(string rowAuthID, string entityAlias,string property,string authBusObId,string authClassCode,string authFunctionId,bool valid)
		{
			this._includeSecDevInfo=true;
			this._secDevItems=new ArrayList();
			this._secDevProjectNo="";
			
			this._xpath="";
			RowAuthID = rowAuthID;
			EntityAlias = entityAlias;
			PropertyName = property;
			AuthBusObId = authBusObId;
			AuthClassCode = authClassCode;
			AuthFunctionId = authFunctionId;
			Valid = valid;
			_nullIsAuthed = false;
		}
		#endregion

		#region RowAuthInfo 公开方法
		/// <summary>
		/// 从 Xml 中提取 RowAuthInfo 内容
		/// </summary>
		/// <param name="xml">要反序列化的 Xml 格式 </param>
        public void Deserialize(string xml)
        {
            // A malformed string makes LoadXml throw before any property is changed.
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.LoadXml(xml);
            Deserialize(document.DocumentElement);
        }

		/// <summary>
		/// 从 XmlNode 中提取 RowAuthInfo 内容
		/// </summary>
		/// <param name="node">Xml 的 XmlNode 对象</param>
        public void Deserialize(System.Xml.XmlNode node)
        {
            // Only attributes present on the node are applied, so missing ones keep their
            // constructor or earlier values.
            if (node.Attributes["rowAuthID"] != null)
            {
                RowAuthID = node.Attributes["rowAuthID"].Value;
            }
            if (node.Attributes["entityAlias"] != null)
            {
                EntityAlias = node.Attributes["entityAlias"].Value;
            }
            if (node.Attributes["propertyName"] != null)
            {
                PropertyName = node.Attributes["propertyName"].Value;
            }
            if (node.Attributes["authBusObId"] != null)
            {
                AuthBusObId = node.Attributes["authBusObId"].Value;
            }
            if (node.Attributes["authFunctionId"] != null)
            {
                AuthFunctionId = node.Attributes["authFunctionId"].Value;
            }
            if (node.Attributes["authClassCode"] != null)
            {
                AuthClassCode = node.Attributes["authClassCode"].Value;
            }
            // valid and nullIsAuthed go through Convert.ToBoolean, which accepts True or False in
            // any letter case. It throws FormatException for other text such as yes or 1.
            if (node.Attributes["valid"] != null)
            {
                Valid = Convert.ToBoolean(node.Attributes["valid"].Value);
            }
            if (node.Attributes["nullIsAuthed"] != null)
            {
                _nullIsAuthed = Convert.ToBoolean(node.Attributes["nullIsAuthed"].Value);
            }
        }




        /// <summary>
		/// 把 RowAuthInfo 对象转换格式化为 Xml string
		/// </summary>
		/// <returns>Xml String</returns>
		public string Serialize()
		{
			// RowAuthID is inserted unencoded, while the other text values are encoded. The two
			// booleans come out as True or False, which Deserialize reads back. No owner, XPath or
			// secondary-development data is written.
			string xml;
			xml = "<RowAuthInfo rowAuthID=\"{0}\" entityAlias=\"{1}\" propertyName=\"{2}\" authBusObId=\"{3}\" authClassCode=\"{4}\" authFunctionId=\"{5}\" valid=\"{6}\" nullIsAuthed=\"{7}\" />";
			xml = string.Format(xml,RowAuthID,
				XmlEncodingUtil.Encode( EntityAlias ),
				XmlEncodingUtil.Encode( PropertyName ),
				XmlEncodingUtil.Encode( AuthBusObId ),
				XmlEncodingUtil.Encode( AuthClassCode ),
				XmlEncodingUtil.Encode( AuthFunctionId ),
				Valid.ToString(),
				NullIsAuthed.ToString());

			return xml;
		}
		#endregion

		#region ICloneable 成员

		public object Clone()
		{
			// The copy gets the seven constructor values plus NullIsAuthed. Owner, XPath, the
			// secondary-development items and project number, and the include flag are not copied.
			// Instead the clone starts with no owner, an empty XPath and item list, and the
			// include flag set to true.
			RowAuthInfo info = new RowAuthInfo(
				RowAuthID, 
				EntityAlias,
				PropertyName,
				AuthBusObId,
				AuthClassCode,
				AuthFunctionId,
				Valid);
			info.NullIsAuthed = NullIsAuthed;

			return info;
		}

		#endregion
	}
	#endregion
}

/*
 * Base for data-processing settings. It holds a name, a description, an optional Function and the
 * IXmlFormatter bookkeeping shared by setting objects. Its Serialize and Deserialize members do
 * nothing, so any XML format comes from overrides.
 */
using System.Runtime.InteropServices;
using System;
using System.Xml;

using System.Collections;
using System.ComponentModel;

using UFIDA.U8.UAP.Services.BizDAE.DBServices;
using UFIDA.U8.UAP.Services.BizDAE.CacheServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// DataProcessSetting 的摘要说明。
	/// </summary>
	[Guid("67313124-BB4E-42c6-AA8B-24C41FADB917")]	
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.DataProcessSetting")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class DataProcessSetting: IXmlFormatter
	{
		
		#region 获取和设置属性值

		protected string _name;		
		public string Name
		{
			get{ return  _name; }
			set{ _name = value; }
		}

		protected string _description;
		public string Description
		{
			get{ return _description; }
			set{ _description = value; }
		}

		protected string _processorName;
		/// <summary>
		/// Read-only and virtual. _processorName is never assigned here, so the value is null
		/// unless a subclass sets it or overrides the property.
		/// </summary>
		public virtual string ProcessorName
		{
			get{ return _processorName; }
		}

		/// <summary>
		/// Protected internal, so subclasses and this assembly can set it. The public property is
		/// read-only, and the constructor leaves it null.
		/// </summary>
		protected internal Function _function;
		public Function Function
		{
			get
			{ return _function; }
		}

		#endregion //获取和设置属性值
		#region IXmlFormatter 成员

		private string _xpath;
		private ArrayList _secDevItems;
		private string _secDevProjectNo;
		private bool _includeSecDevInfo;
		private IXmlFormatter _owner;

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
				// A blank own value falls back to the owner's SecDevProjectNo; with no owner, the
				// result is the empty string.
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
			#region 构造函数和相关方法
				
		public DataProcessSetting()
		{
			_includeSecDevInfo = true;
			_secDevItems = new ArrayList();
			_secDevProjectNo = "";
			_xpath = "";
			Name = "";
			Description = "";
			_function = null;
		}

		#endregion //构造函数和相关方法

		#region 方法

		public virtual void Deserialize(string xml)
		{}

		public virtual void Deserialize(XmlNode node)
		{} 

		//序列化自身
		public virtual string Serialize()
		{
			// Returns null; only an override produces XML.
			return null;
		}
		#endregion //方法
	}//--class 
}//--namespace

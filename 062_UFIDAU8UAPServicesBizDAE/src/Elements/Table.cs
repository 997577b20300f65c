/*
 * Describes a data table with a name, localized descriptions and a column collection, and reads
 * and writes it as XML with secondary-development support. Deserialize reads the attributes,
 * builds columns from Column child elements through the overridable GetNewColumn and sorts them.
 * It then adds columns from secondary-development items matched by GetColumnXPath. Serialize
 * writes the element back. Subclasses change the element name, column type, column XPath and extra
 * XML through virtual hooks.
 */
using System;
using System.Collections;
using System.Xml;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// BusinessObject中引用的数据表对象.
	/// </summary>
	[Serializable()]	
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("EC51886D-8F6E-480e-A2A9-D7F9C8B456BE")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.Table")]
	public class Table: IXmlFormatter
	{
		#region fields
		private string _name;
		private string _description;
		private string _descriptionCN;
		private string _descriptionTW;
		private	string _descriptionUS;
		private ColumnCollection _columns;
		#endregion
		#region 构造函数
		public Table():this("","")
		{
		}
		/// <summary>
		/// Name and Description are set before the column collection exists, and the collection
		/// gets this table as its parent.
		/// </summary>
		public Table(string name,string description)
		{			
			this.Name = name;
			this.Description = description;
			this._columns = new ColumnCollection(this);
		}		
		#endregion
		#region 事件
		public event System.ComponentModel.CollectionChangeEventHandler ColumnAdd;
		public event System.ComponentModel.CollectionChangeEventHandler ColumnRemove;
		#endregion
		#region 属性
		/// <summary>
		/// 表名称
		/// </summary>
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		/// <summary>
		/// 表说明
		/// </summary>
		public string Description
		{
			get
			{
				return this._description;
			}
			set
			{
				this._description = value;
			}
		}
		/// <summary>
		/// 简体中文表说明
		/// </summary>
		public string DescriptionCN
		{
			get
			{
				// Falls back to Description when the Chinese text is null or empty, unless
				// Description is exactly "". Example: CN null and Description "Orders" gives
				// "Orders"; CN "" and Description "" gives "".
				if ((_descriptionCN == null) || (_descriptionCN == ""))
				{
					if (_description != "")
						return _description;
				}
				return _descriptionCN ;
			}
			set
			{
				this._descriptionCN = value;
			}
		}
		/// <summary>
		/// 繁体中文表说明
		/// </summary>
		public string DescriptionTW
		{
			get
			{
				return _descriptionTW ;
			}
			set
			{
				this._descriptionTW = value;
			}
		}
		/// <summary>
		/// 英文表说明
		/// </summary>
		public string DescriptionUS
		{
			get
			{
				return _descriptionUS ;
			}
			set
			{
				this._descriptionUS = value;
			}
		}
		/// <summary>
		/// 表的字段集合
		/// </summary>
		public ColumnCollection Columns
		{
			get{return _columns;}
		}
		#endregion
		#region
		protected virtual TableColumn GetNewColumn()
		{
			return new TableColumn();
		}
		public virtual void Deserialize(string xml)
		{
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.LoadXml(xml);
			this.Deserialize(xmldoc.DocumentElement);
		}
		public virtual void Deserialize(XmlNode node)
		{
			// Every attribute is optional, and a missing one leaves the current value unchanged.
			if(node.Attributes["name"] != null)
			{
				this.Name = node.Attributes["name"].Value;
			}
			if(node.Attributes["description"] != null)
			{
				this.Description = node.Attributes["description"].Value;
			}
			if (node.Attributes["descriptionCN"] != null)
			{
				this.DescriptionCN = node.Attributes["descriptionCN"].Value;
			}
			if (node.Attributes["descriptionTW"] != null)
			{
				this.DescriptionTW  = node.Attributes["descriptionTW"].Value;
			}
			if (node.Attributes["descriptionUS"] != null)
			{
				this.DescriptionUS = node.Attributes["descriptionUS"].Value;
			}

			#region Xpath性反序列化
			IXmlFormatter mySelf = this;
			#region Column的反序列化
			foreach(XmlNode curNode in node.ChildNodes)
			{
				if(curNode is XmlElement && curNode.Name == "Column")
				{
					// GetNewColumn lets a subclass choose the column type. Each column is read
					// through SecDevUtil with this table as parent before it is added.
					TableColumn column = this.GetNewColumn();
					IXmlFormatter item = column;
					SecDevUtil.Deserialize(item, mySelf, GetColumnXPath(), curNode);
					this.Columns.Add(column);
				}
			}
			// Only the columns from XML elements are sorted; columns from secondary-development
			// items are added after the sort.
			this.Columns.Sort();
			SecDevItem[] secDevItems;
			// The lookup goes through the interface, so a subclass that lists IXmlFormatter again
			// supplies its own item list here.
			secDevItems = SecDevUtil.FindByXPath(mySelf.SecDevItems, this.GetColumnXPath());
			foreach (SecDevItem secDevItem in secDevItems)
			{
				TableColumn column = this.GetNewColumn();
				IXmlFormatter item = column;
				SecDevUtil.Deserialize(item, mySelf, GetColumnXPath(), secDevItem.ContentXml);
				this.Columns.Add(column,secDevItem.ProjectNo);
			}
			#endregion
			#endregion
		}
		public virtual string Serialize()
		{
			#region Xpath性序列化
			string columns = ""; 
			// Replaces only this class's own item list. A subclass that lists IXmlFormatter again,
			// as QueryResultTable does, reads items through mySelf from its own source and is not
			// affected.
			this._secDevItems = new ArrayList();
            IXmlFormatter mySelf = this;
			#region Column的序列化
			foreach(TableColumn curColumn in this.Columns)
			{
                IXmlFormatter item = curColumn;
				bool changed = false;
                string i = SecDevUtil.Serialize(item, mySelf, GetColumnXPath(), ref changed);
                // Unchanged columns are always written; changed ones only when IncludeSecDevInfo
                // is true.
                if ((changed && mySelf.IncludeSecDevInfo) || !changed)
				{
					columns += i;
				}
			}
			#endregion
			#region 可由派生类实现的操作
			string propertyXml = "";
			string childNodeXml = "";
			this.SerializeOther(out propertyXml,out childNodeXml);
			#endregion
			// Example: name "T", description "D", empty TW and US texts and no extra XML give
			// <Table name="T" description="D" descriptionCN="D" descriptionTW="" descriptionUS=""
			// >, then a line break, the column XML and </Table>.
			string tableContent = string.Format(
				"<{0} name=\"{1}\" description=\"{2}\" descriptionCN=\"{3}\" descriptionTW=\"{4}\" descriptionUS=\"{5}\" {6}>\r\n{7}{8}</{0}>",
				                                    this.GetXmlElementName(),
				                                    this.Name,
				                                    UFIDA.U8.UAP.Services.BizDAE.XmlEncodingUtil.Encode(this.Description),
				                                    UFIDA.U8.UAP.Services.BizDAE.XmlEncodingUtil.Encode(this.DescriptionCN),
				                                    UFIDA.U8.UAP.Services.BizDAE.XmlEncodingUtil.Encode(this.DescriptionTW),
				                                    UFIDA.U8.UAP.Services.BizDAE.XmlEncodingUtil.Encode(this.DescriptionUS), propertyXml, columns, childNodeXml);
						return tableContent;
			#endregion
		}
	
		protected virtual string GetXmlElementName()
		{
			return "Table";
		}

		/// <summary>
		/// 子类的派生类实现这个方法，可以在序列化过程中增加序列化的内容
		/// </summary>
		/// <param name="propertyXml">添加的表结点的属性</param>
		/// <param name="childNodeXml">添加的表结点的子结点</param>
		protected virtual void SerializeOther(out string propertyXml,out string childNodeXml)
		{
			propertyXml = "";
			childNodeXml = "";
		}
		#endregion
		#region 可重载的Xpath扩展属性
		protected virtual string GetColumnXPath()
		{
			// An absolute default; the subclasses shown return paths built from their owner's
			// XPath.
			return "//Table/Column";
		}
		#endregion
		#region 内部事件
		protected internal virtual void OnColumnAdd(TableColumn column)
		{
			// Raised only when someone has subscribed, with the column as the changed element.
			if(this.ColumnAdd != null)
			{
				this.ColumnAdd(this,new CollectionChangeEventArgs(CollectionChangeAction.Add,column));
			}
		}
		protected internal virtual void OnColumnRemove(TableColumn column)
		{
			if(this.ColumnRemove != null)
			{
				this.ColumnRemove(this,new CollectionChangeEventArgs(CollectionChangeAction.Remove,column));
			}
		}
		#endregion
		#region 表的相关方法
		public virtual void OnColumnNameChanged(object sender, System.EventArgs args1)
		{
		}
		public virtual void OnColumnNameChanging(object sender, System.ComponentModel.CancelEventArgs args1)
		{
			// Expects PropertyChangingArgs; any other CancelEventArgs type throws
			// InvalidCastException. A rename is refused by throwing, not by setting Cancel, when a
			// column already exists under the proposed name.
			PropertyChangingArgs args = (PropertyChangingArgs)args1;
			if(this.Columns[((string)args.ProposedValue)] != null)
			{
				throw new Exception(
					string.Format("The TableColumn of name is '{0}' is exist,can't change!",args.ProposedValue));
			}
		}
		#endregion			
		#region ISerializable 成员
		private string _xpath = "";
		private ArrayList _secDevItems = new ArrayList();
		private string _secDevProjectNo = "";
        private bool _includeSecDevInfo = true;
		private IXmlFormatter _owner;

		IXmlFormatter IXmlFormatter.Owner
		{
			get	
			{
				return _owner;
			}
			set
			{
				this._owner = value;
			}
		}
		string IXmlFormatter.XPath
		{
			get
			{
				return this._xpath;
			}
			set
			{
				this._xpath = value;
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
				// A blank own number falls back to the owner's, and with no owner the result is
				// "". Example: own "" and owner "P1" gives "P1".
				if (this._secDevProjectNo == null || this._secDevProjectNo.Trim() == "")
				{
					if (((IXmlFormatter)this).Owner != null)
					{
						return ((IXmlFormatter)this).Owner.SecDevProjectNo;
					}
					else
					{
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
				return this._includeSecDevInfo;
			}
			set
			{
				this._includeSecDevInfo = value;
			}
		}
		#endregion
	}
}

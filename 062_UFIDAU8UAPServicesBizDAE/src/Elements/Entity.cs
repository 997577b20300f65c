/// <summary>
/// 提供了实体类型的定义。实体表示了应用系统的某个主要对象，used like：单据、档案、表格。
///	实体还可以提供表示描述、表名定义、匹配关系和属性等
/// </summary>
/// 
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// 实体对象结构定义，是构成业务查询的最基本对象。
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.Entity")]
    [Guid("034E4384-0B98-477c-AC1A-FA013FD83932")]
	public class Entity:IXmlFormatter
	{
		#region Field
		private string _metaID;
		private string _subNo;
		private string _name;
		private string _description;
		private string _descriptionCN;
		private string _descriptionTW;
		private string _descriptionUS;
        
		private PropertyCollection _properties;
		private EntityBaseSetting _baseSetting;
		private RowAuthInfoCollection _rowAuthInfos;

		private string _xpath;
		/// <summary>
		/// These second-development items are read from the XML in Deserialize and shared with
		/// every child built there. Serialize clears the list first, so it must not be null; the
		/// constructor sets it.
		/// </summary>
		private ArrayList _secDevItems;
		/// <summary>
		/// Backs both the public ProjectNo and IXmlFormatter.SecDevProjectNo, so setting either one
		/// changes the other. Only the interface getter falls back to the owner when the value is
		/// blank.
		/// </summary>
		private string _secDevProjectNo;
		/// <summary>
		/// Set to true in the constructor. Deserialize copies it into each child it creates, and
		/// Serialize uses it to decide whether to write children whose owner flag comes back true.
		/// </summary>
		private bool _includeSecDevInfo;
		/// <summary>
		/// The containing formatter; it is consulted only when this entity's own project number is
		/// blank.
		/// </summary>
		private IXmlFormatter _owner;
		#endregion
		#region Evetn
		/// <summary>
		/// These are raised by the On methods below, each with the affected table or relation as
		/// the CollectionChangeEventArgs element.
		/// </summary>
		public event CollectionChangeEventHandler TableRemove;
		public event CollectionChangeEventHandler TableAdd;
		public event CollectionChangeEventHandler RelationRemove;
		public event CollectionChangeEventHandler RelationAdd;
		public event EventHandler PropertyInserted;
		public event EventHandler PropertyRemoved;
		#endregion
		#region Porperty
		/// <summary>
		/// 取得或设置实体对象的名称
		/// </summary>
		/// <returns>实体对象名称</returns>
		public string Name
		{
			get{return _name;}
			set{_name=value;}
		}
		/// <summary>
		/// 数据实体属性
		/// </summary>
		public PropertyCollection Properties
		{
			get{return _properties;}
		}
		/// <summary>
		/// 实体对象设置
		/// </summary>
		public EntityBaseSetting BaseSetting
		{
			get{return _baseSetting;}
		}
		/// <summary>
		/// 取得或设置实体对象的描述
		/// </summary>
		/// <returns>实体对象的描述</returns>
		public string Description
		{
			get{return _description;}
			set{_description=value;}
		}

		/// <summary>
		/// 简体中文描述
		/// </summary>
		public string DescriptionCN
		{
			// Falls back to Description when the Chinese text is null or empty and Description is
			// not "". For example, descriptionCN "" with description "Order" reads as "Order". A
			// null Description also passes the check, so the result can be null.
			get
			{
				//如果是返回空或者空字符串，并且有英文字符在，则返回英文
				if(this._descriptionCN==null || this._descriptionCN=="")
				{
					if(this._description!="")
					{
						return this._description;
					}
				}
				return this._descriptionCN;
			}
			set{this._descriptionCN=value;}
		}

		/// <summary>
		/// 繁体描述
		/// </summary>
		public string DescriptionTW
		{
			get{return this._descriptionTW;}
			set{this._descriptionTW=value;}
		}

		/// <summary>
		/// 美国描述
		/// </summary>
		public string DescriptionUS
		{
			get{return this._descriptionUS;}
			set{this._descriptionUS=value;}
		}

		/// <summary>
		/// 取得或设置实体对象的ID
		/// </summary>
		/// <returns>实体对象的ID</returns>
		public string MetaID
		{
			get{return _metaID;}
			set{_metaID=value;}
		}
		/// <summary>
		/// 取得或设置该数据实体的产品线编号
		/// </summary>
		public string ProjectNo
		{
			// Unlike the interface SecDevProjectNo, this returns the raw field with no owner
			// fallback.
			get{return _secDevProjectNo;}
			set{_secDevProjectNo=value;}
		}
		/// <summary>
		/// 取得或设置子项编号
		/// </summary>
		public string SubNo
		{
			get{return _subNo;}
			set{_subNo=value;}
		}
		/// <summary>
		/// 行权限信息
		/// </summary>
		public RowAuthInfoCollection RowAuthInfos
		{
			get{return _rowAuthInfos;}
		}
		#endregion
		#region IXmlFormatter成员
		IXmlFormatter IXmlFormatter.Owner
		{
			get{return _owner;}
			set{_owner=value;}
		}
		string IXmlFormatter.XPath
		{
			get{return _xpath;}
			set{_xpath=value;}
		}
		ArrayList IXmlFormatter.SecDevItems
		{
			get{return _secDevItems;}
			set{_secDevItems=value;}
		}
		string IXmlFormatter.SecDevProjectNo
		{
			get
			{
				// Blank here means null or whitespace only. In that case the owner's
				// SecDevProjectNo is returned, or "" when there is no owner. For example, a field
				// of "  " with an owner project of "P1" yields "P1".
				if(this._secDevProjectNo==null || this._secDevProjectNo.Trim()=="")
				{
					if(((IXmlFormatter)this).Owner != null)
					{
						return ((IXmlFormatter)this).Owner.SecDevProjectNo;
					}
					else
					{
						return "";
					}
				}
				return this._secDevProjectNo;
			}
			set{_secDevProjectNo=value;}
		}

		bool IXmlFormatter.IncludeSecDevInfo
		{
			get{return _includeSecDevInfo;}
			set{_includeSecDevInfo=value;}
		}
		#endregion
		#region Constructor
        /// <summary>
        /// 无参构造函数
        /// </summary>
		public Entity():
            this("","","","","")
		{
		}
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">实体名称</param>
        /// <param name="description">实体描述</param>
		public Entity(string name,string description):
		    this("","","",name,description)
		{	
		}
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="metaID">数据元ID</param>
        /// <param name="projectNo">产品线编号</param>
        /// <param name="subNo">子项编号</param>
		public Entity(string metaID,string projectNo,string subNo):
            this(metaID,projectNo,subNo,"","")
		{	
		}
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="metaID">数据元ID</param>
        /// <param name="projectNo">产品线编号</param>
        /// <param name="subNo">子项编号</param>
        /// <param name="name">实体名称</param>
        /// <param name="description">实体描述</param>
		public Entity(string metaID,string projectNo,string subNo,string name,string description)
		{
			// Assigns values through the public setters, then creates the three child collections
			// with this entity as their owner. Every other constructor chains here, so these
			// collections are never null after construction.
			this.MetaID=metaID;
			this.ProjectNo=projectNo;
			this.SubNo=subNo;
			this.Name=name;
			this.Description=description;
			this._properties=new PropertyCollection(this);
			this._baseSetting=new EntityBaseSetting(this);
			this._rowAuthInfos=new RowAuthInfoCollection(this);

			// A new entity includes second-development info by default and starts with an empty
			// item list and an empty XPath.
			this._includeSecDevInfo=true;
			this._secDevItems=new ArrayList();
			this._xpath="";
		}
		#endregion
		#region Serializer/Deserializer
        /// <summary>
        /// 将描述实体元素的xml反序列经成元素
        /// </summary>
        /// <param name="xml">描述实体元素的xml</param>
		public void Deserialize(string xml)
		{
			XmlDocument xmldoc=new XmlDocument();
			// LoadXml throws XmlException on malformed text; the root element is then handled by
			// the node overload.
			xmldoc.LoadXml(xml);
			this.Deserialize(xmldoc.DocumentElement);
		}
        /// <summary>
        /// 将描述实体元素的xml节点反序列经成元素
        /// </summary>
        /// <param name="node">描述实体元素的xml节点</param>
		public void Deserialize(XmlNode node)
		{
			IXmlFormatter self=this;
			// This node's second-development items are read first, so every child built below
			// receives the same list.
			self.SecDevItems=SecDevUtil.GetSecDevItemFromXml(node);

		    // These XPaths select the second-development properties and row-auth infos that are
		    // added after the normal children are read.
		    string ppPath=this.GetPropertyXPath();
		    string rowAuthPath=this.GetRowAuthXPath();
			
			// Each attribute is applied only when it is present, so a missing attribute keeps the
			// value set earlier, for example by the constructor.
			if(node.Attributes["name"]!=null)
			{
				this.Name=node.Attributes["name"].Value;
			}
			if(node.Attributes["description"]!=null)
			{
				this.Description=node.Attributes["description"].Value;
			}
			if(node.Attributes["descriptionCN"]!=null)
			{
				this.DescriptionCN=node.Attributes["descriptionCN"].Value;
			}
			if(node.Attributes["descriptionTW"]!=null)
			{
				this.DescriptionTW=node.Attributes["descriptionTW"].Value;
			}
			if(node.Attributes["descriptionUS"]!=null)
			{
				this.DescriptionUS=node.Attributes["descriptionUS"].Value;
			}
			((IXmlFormatter)this).SecDevItems= SecDevUtil.GetSecDevItemFromXml(node);

			// Only element children are processed; text, comments and whitespace are skipped, and
			// unknown element names are ignored.
			foreach(XmlNode secNode in node.ChildNodes)
			{
				if(!(secNode is XmlElement))
				{
					continue;
				}
				if(secNode.Name=="Properties")
				{
					//开始deserialize属性
					foreach(XmlNode propNode in secNode.ChildNodes)
					{
						if(!(propNode is XmlElement)||propNode.Name!="Property")
						{
							continue;
						}
						// Each Property element becomes the matching subtype and is appended. The
						// collection is sorted once, after the whole group has been read.
						this.Properties.Add(this.DeserializeProperty(propNode,this.GetPropertyXPath()));
					}
					this.Properties.Sort();
				}
				else if(secNode.Name=="BaseSetting")//version:0.5.1
				{
					// All parsing of the settings is handed to EntityBaseSetting.
					this.BaseSetting.Deserialize(secNode);
				}
				else if(secNode.Name=="RowAuthInfos")
				{
					foreach(XmlNode rowAuthNode in secNode.ChildNodes)
					{
						if(!(rowAuthNode is XmlElement) || rowAuthNode.Name!="RowAuthInfo")
						{
							continue;
						}
						// Before parsing its own node, each row-auth child receives the entity's
						// IncludeSecDevInfo, the shared item list and the row-auth XPath.
						RowAuthInfo rowAuth=new RowAuthInfo();
						IXmlFormatter xmlFormat=rowAuth;
						xmlFormat.IncludeSecDevInfo=self.IncludeSecDevInfo;
						xmlFormat.SecDevItems=self.SecDevItems;
						xmlFormat.XPath=rowAuthPath;
						xmlFormat.Deserialize(rowAuthNode);

						this.RowAuthInfos.Add(rowAuth);
					}
				}
			}

			// Second-development properties are added after the sort above. They therefore stay at
			// the end in item order rather than being sorted, and each is tagged with its item's
			// project number.
			SecDevItem[] secProps=SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems,ppPath);
			foreach(SecDevItem sec in secProps)
			{
				XmlDocument propxmldoc=new XmlDocument();
				propxmldoc.LoadXml(sec.ContentXml);
				this.Properties.Add(this.DeserializeProperty(propxmldoc.DocumentElement,ppPath),sec.ProjectNo);
			}

			// Row-auth items are built the same way but parsed from their ContentXml string, and
			// each is added with its item's project number.
			SecDevItem[] secRowAuths=SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems,rowAuthPath);
			foreach(SecDevItem sec in secRowAuths)
			{
				RowAuthInfo rowAuth=new RowAuthInfo();
				IXmlFormatter xmlFormat=rowAuth;
				xmlFormat.IncludeSecDevInfo=self.IncludeSecDevInfo;
				xmlFormat.SecDevItems=self.SecDevItems;
				xmlFormat.XPath=rowAuthPath;
				xmlFormat.Deserialize(sec.ContentXml);
				RowAuthInfos.Add(rowAuth,sec.ProjectNo);
			}
		}
        /// <summary>
        /// 反序列化属性
        /// </summary>
        /// <param name="propNode">属性的xml形式</param>
        /// <param name="xpath">xpaht路径</param>
        /// <returns>属性</returns>
		private Property DeserializeProperty(XmlNode propNode,string xpath)
		{
			// The type attribute is parsed case-insensitively. CalcProperty and EnumProperty get
			// their own classes, and every other value becomes a ColumnProperty. A missing type
			// attribute, or a name that is not in PropertyTypeEnum, throws.
			PropertyTypeEnum propType=(PropertyTypeEnum)Enum.Parse(typeof(PropertyTypeEnum),propNode.Attributes["type"].Value,true);
			Property p=null;
			if(propType==PropertyTypeEnum.CalcProperty)
			{
				p=new CalcProperty();
			}
			else if (propType==PropertyTypeEnum.EnumProperty)
			{
				p=new EnumProperty();
			}
			else
			{
				p=new ColumnProperty();
			}
			
			// Before parsing, the child inherits IncludeSecDevInfo, the shared item list and the
			// given XPath, so it can look up its own second-development items.
			IXmlFormatter thiz=this;
			IXmlFormatter xml=p;
			xml.IncludeSecDevInfo=thiz.IncludeSecDevInfo;
			xml.SecDevItems=thiz.SecDevItems;
			xml.XPath=xpath;
			xml.Deserialize(propNode);
			return p;
		}
        /// <summary>
        /// 对象序列化成xml字符串
        /// </summary>
        /// <returns>实体对象的xml形式</returns>
		public string Serialize()
		{
			IXmlFormatter thiz=this;
			// Clears the shared item list before any child is serialized, so each call starts from
			// an empty list.
			thiz.SecDevItems.Clear();

			string propXml="";
			if(this.Properties.Count>0)
			{
				string ppPath=this.GetPropertyXPath();
				foreach(Property p in this.Properties)
				{
					IXmlFormatter ixml=p;
					bool owner=false;
					// SecDevUtil.Serialize returns the child's XML and reports a flag through
					// owner. The XML is kept when owner is false, or when it is true and
					// IncludeSecDevInfo is set. With IncludeSecDevInfo off, only children reported
					// with owner false are written.
					string xml=SecDevUtil.Serialize(ixml,thiz,ppPath,ref owner);
					if((owner && thiz.IncludeSecDevInfo)||(!owner))
					{
						propXml+=xml;
					}
				}
			}

			// Row-auth infos follow the same inclusion rule as properties.
			string rowAuthXml="";
			if(this.RowAuthInfos.Count>0)
			{
				string rowAuthPath=this.GetRowAuthXPath();
				foreach(RowAuthInfo rowAuth in this.RowAuthInfos)
				{
					IXmlFormatter ixml=rowAuth;
					bool owner=false;
					string xml=SecDevUtil.Serialize(ixml,thiz,rowAuthPath,ref owner);
					if((owner&&thiz.IncludeSecDevInfo)||(!owner))
					{
						rowAuthXml+=xml;
					}
				}
			}

			//version:0.5.1
			string baseSetting=this.BaseSetting.Serialize();
			
			//修改多语
			string format="<Entity name=\"{0}\" description=\"{1}\" descriptionCN=\"{2}\" descriptionTW=\"{3}\" descriptionUS=\"{4}\">\r\n<Properties>{5}</Properties>\r\n<RowAuthInfos>{6}</RowAuthInfos>\r\n{7}</Entity>";
			// Name is escaped with SecurityElement.Escape and the four descriptions with
			// XmlEncodingUtil.Encode, while the child XML strings are inserted unescaped.
			// DescriptionCN is read through its getter, so its fallback text is what gets written.
			return string.Format(format,
				System.Security.SecurityElement.Escape(this.Name),
				XmlEncodingUtil.Encode(this.Description),
                XmlEncodingUtil.Encode(this.DescriptionCN),
                XmlEncodingUtil.Encode(this.DescriptionTW),
                XmlEncodingUtil.Encode(this.DescriptionUS),
				propXml,
				rowAuthXml,
				baseSetting);
		}

		//version:0.1
		internal string GetBaseSettingXPath()
		{
			// These fixed paths are the keys for second-development lookups. Deserialize and
			// Serialize both use the property and row-auth paths, so changing one changes which
			// items match.
			return "//Entity/BaseSetting";
		}
		private string GetPropertyXPath()
		{
			return "//Entity/Properties/Property";
		}
		private string GetRowAuthXPath()
		{
			return "//Entity/RowAuthInfos/RowAuthInfo";
		}
		#endregion
		#region Event handle
		public void Table_AiasChanging(object sender, CancelEventArgs args1)
		{
			// Expects a PropertyChangingArgs that carries the proposed alias. It throws to block
			// the change when BaseSetting already contains a table with that alias, so a rename
			// cannot produce a duplicate alias.
			PropertyChangingArgs args=(PropertyChangingArgs)args1;
			if(this.BaseSetting.ContainsTable((string)args.ProposedValue))
			{
				throw new Exception(string.Format("the PhysicsTableRef of alias is '{0}' is exist,can'nt Change!",args.ProposedValue));
			}
		}
		public void Table_AiasChanged(object sender, EventArgs args1)
		{
			// Applies a table alias rename: ht maps the old alias to the new one for
			// RegexUtil.ReplaceOwner, and each property and relation that names the old alias is
			// rewritten. For example, renaming "a" to "b" turns a ColumnProperty with TableName
			// "a" into "b" and rewrites "a" where it appears as an owner in a calculation formula.
			PropertyChangedArgs args=(PropertyChangedArgs)args1;
			PhysicsTableRef table=(PhysicsTableRef)args.ChangedObject;
			string oldAlias=(string)args.PreviousValue;
			RegexUtil regUtil=new RegexUtil();
			Hashtable ht=new Hashtable();
			ht[oldAlias]=table.Alias;

			//更改属性
			foreach(Property property in this.Properties)
			{
				if(property is ColumnProperty)
				{
					ColumnProperty cp=(ColumnProperty)property;
					// Column and enum properties compare the alias exactly, case included. A
					// calculation formula is rewritten only when RegexUtil finds the old alias
					// among its owners.
					if(cp.TableName==oldAlias)
					{
						cp.TableName=table.Alias;
					}
				}
				else if(property is CalcProperty)
				{
					CalcProperty cp=(CalcProperty)property;
					ArrayList list=regUtil.MatchOwner(cp.CalcFormula);
					if(list.Contains(oldAlias))
					{
						cp.CalcFormula=regUtil.ReplaceOwner(cp.CalcFormula,ht);
					}
				}
				else if(property is EnumProperty)
				{
					EnumProperty ep=(EnumProperty)property;
					if(ep.EnumValueTable==oldAlias)
					{
						ep.EnumValueTable=table.Alias;
					}
				}
			}
			
			//修改关系:修改匹配条件与关联表名。
			PhysicsTableRelation[] rs= this.BaseSetting.GetRelationByTableAlias(oldAlias);
			// GetRelationByTableAlias may return null, and then no relation is changed.
			if(rs!=null)
			{
				foreach(PhysicsTableRelation r in rs)
				{
					if(r.TableName==oldAlias)
					{
						r.TableName=table.Alias;
					}
					if(r.ReferenceTableName==oldAlias)
					{
						r.ReferenceTableName=table.Alias;
					}

					// Both table-name sides are updated separately. After them come the ON
					// expression, which is skipped when blank, and the join object name.
					RelationCustomSetting cs=r.CustomSetting;
					if(cs.OnExpression!=null && cs.OnExpression.Trim()!="")
					{
						ArrayList al=regUtil.MatchOwner(cs.OnExpression);
						if(al.Contains(oldAlias))
						{
							cs.OnExpression=regUtil.ReplaceOwner(cs.OnExpression,ht);
						}
					}
					#region 修改联接连接对象名
					// Unlike the other checks, this one trims both sides and ignores case, so a
					// JoinObjectName of " A " matches the old alias "a".
					if(cs.JoinObjectName!=null && cs.JoinObjectName.Trim()!=""
						&&cs.JoinObjectName.Trim().ToLower()==oldAlias.Trim().ToLower())
					{
						cs.JoinObjectName = table.Alias;
					}
					#endregion
				}
			}
		}
		public void Property_NameChanging(object sender, CancelEventArgs args1)
		{
			// Refuses a rename when Properties already returns a property for the proposed name.
			PropertyChangingArgs args=(PropertyChangingArgs)args1;
			if(this.Properties[(string)args.ProposedValue]!=null)
			{
				throw new Exception(string.Format("The Property of name is '{0}' is exist , can't Change!",args.ProposedValue));
			}
		}
		#endregion
		#region On Method
		/// <summary>
		/// 执行相应的事件。当移除表之后
		/// </summary>
		/// <param name="table"></param>
		protected internal virtual void OnTableRemove(PhysicsTableRef table)
		{
			// Matches are collected first and removed afterwards, so Properties is not changed
			// while it is being enumerated. Column properties on the table and enum properties
			// whose value table is the table are removed; calculated properties stay.
			ArrayList removeList = new ArrayList();//变删边歼
			foreach (Property p in Properties) 
			{
				ColumnProperty colP = p as ColumnProperty;
				if (colP != null && colP.TableName == table.Alias)
				{
					removeList.Add(colP);
				}
				else 
				{
					EnumProperty enumP = p as EnumProperty;
					if (enumP != null && enumP.EnumValueTable == table.Alias) 
					{
						removeList.Add(enumP);
					}
				}
			}
			foreach (Property p in removeList)
			{
				Properties.Remove(p);
			}
			// Relations involving the alias are removed before TableRemove fires, so handlers see
			// the entity already cleaned up.
			BaseSetting.RemoveRelation(table.Alias);//removetable之后，也应该删除关系中对此物理表的匹配条件
			if(TableRemove != null)
			{
				TableRemove(this,new CollectionChangeEventArgs(CollectionChangeAction.Remove,table));
			}
		}
		protected internal virtual void OnTableAdd(PhysicsTableRef table)
		{
			if(TableAdd != null)
			{
				TableAdd(this,new CollectionChangeEventArgs(CollectionChangeAction.Add,table));
			}
		}
		protected internal virtual void OnRelationAdd(PhysicsTableRelation relation)
		{
			if(RelationAdd != null)
			{
				RelationAdd(this,new CollectionChangeEventArgs(CollectionChangeAction.Add,relation));
			}
		}
		protected internal virtual void OnRelationRemove(PhysicsTableRelation relation)
		{
			if(RelationRemove != null)
			{
				RelationRemove(this,new CollectionChangeEventArgs(CollectionChangeAction.Remove,relation));
			}
		}
        /// <summary>
        /// 删除列属性对应的行权限信息
        /// </summary>
        /// <param name="args">删除属性所确的参数信息</param>
		protected internal virtual void OnPropertyRemoved(ContainerChangeArgs args)
		{
			// Row-auth infos are removed only for column properties, looked up by the property's
			// name. PropertyRemoved is raised afterwards in every case.
			ColumnProperty p=args.Item as ColumnProperty;
			if(p!=null)
			{
				RowAuthInfo[] infos=this.RowAuthInfos[p.Name];
				foreach(RowAuthInfo info in infos)
				{
					this.RowAuthInfos.Remove(info);
				}
			}
			if(this.PropertyRemoved!=null)
			{
				this.PropertyRemoved(this,args);
			}
		}
		protected internal void OnPropertyInserted(ContainerChangeArgs args)
		{
			if(this.PropertyInserted!=null)
			{
				this.PropertyInserted(this,args);
			}
		}
		#endregion
	}
}

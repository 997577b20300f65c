/*
 * Holds the data sources and the relations between them that make up the base setting of a query,
 * and turns them to and from a `<BaseSetting>` XML block. Each data source or relation added here
 * gets the owning ERQuerySetting as its owner and a project number, and the owner is told of every
 * add and remove. The XPath and the SecDevItems list come from the owner, so every entry shares
 * one set of values. Deserialize reads the inline XML first and then the extension items found
 * under the same XPaths. Serialize writes an entry inline unless SecDevUtil records it as an
 * extension item and the owner has IncludeSecDevInfo turned off.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Xml;
using System.Runtime.InteropServices;


namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 返回实体查询的基础设置
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ERQueryBaseSetting")]
    [Guid("D5395B45-3586-4b45-A418-DD41FC7CA15B")]
	[Serializable]
	public class ERQueryBaseSetting : IXmlFormatter
	{
		/// <summary>
		/// Data source references in the order they were added. AddDataSource keeps their aliases
		/// unique, comparing them without case and without surrounding spaces.
		/// </summary>
		private ArrayList _alDataSources;
		/// <summary>
		/// Relations in the order they were added. AddRelation keeps them unique under the matching
		/// rule of ContainsRelation.
		/// </summary>
		private ArrayList _alRelations;
		/// <summary>
		/// Set only by the internal constructor, because the Owner setter throws. It supplies the
		/// XPath and the extension values and receives the add and remove notifications.
		/// </summary>
		private ERQuerySetting _owner;
		IXmlFormatter IXmlFormatter.Owner
		{
			get
			{
				return _owner;
			}
			set
			{
				throw new NotSupportedException("Error ERQueryBaseSetting Owner.Set Invoke!");
			}
		}


		/// <summary>
		/// The path is read from the owner each time, and the setter throws. The data source and
		/// relation paths built from it therefore always follow the owner.
		/// </summary>
		string IXmlFormatter.XPath
		{
			get
			{
                return this._owner.GetBaseSettingXPath();
			}
			set
			{
				throw(new NotSupportedException("ERQueryBaseSetting::IXmlFormatter.XPath.Set"));
			}
		}

		/// <summary>
		/// This property and the next two pass straight through to the owner. The base setting, and
		/// each child that SecDevUtil gives these values to, therefore use the owner's extension
		/// list, project number and include flag.
		/// </summary>
		ArrayList IXmlFormatter.SecDevItems
		{
			get
			{
				return ((IXmlFormatter)this._owner).SecDevItems;
			}
			set
			{
				((IXmlFormatter)this._owner).SecDevItems = value;
			}
		}

		string IXmlFormatter.SecDevProjectNo
		{
			get
			{
				return ((IXmlFormatter)this._owner).SecDevProjectNo;
			}
			set
			{
				((IXmlFormatter)this._owner).SecDevProjectNo = value;
			}
		}

		bool IXmlFormatter.IncludeSecDevInfo
		{
			get
			{
				return ((IXmlFormatter)this._owner).IncludeSecDevInfo;
			}
			set
			{
				((IXmlFormatter)this._owner).IncludeSecDevInfo = value;
			}
		}

		internal ERQueryBaseSetting(ERQuerySetting owner)
		{
			this._alRelations = new ArrayList();
			this._alDataSources = new ArrayList();
			this._owner = owner;
		}

		/// <summary>
		/// 增加一个数据源引用
		/// </summary>
		/// <param name="dataSource">增加一个数据源引用</param>
		public void AddDataSource(DataSourceRef dataSource)
		{
			AddDataSource(dataSource, "");
		}

		/// <summary>
		/// 增加一个实体对象引用
		/// </summary>
		/// <param name="alias">实体对象引用别名</param>
		/// <param name="entityId">实体对象编号</param>
		public void AddEntityRef(string alias, string entityId)
		{
			AddEntityRef(alias, entityId, "");
		}

		/// <summary>
		/// 增加一个子查询引用
		/// </summary>
		/// <param name="alias">子查询引用别名</param>
		/// <param name="childQueryName">子查询名称</param>
		public void AddChildQueryRef(string alias, string childQueryName)
		{
			AddChildQueryRef(alias, childQueryName, "");
		}
				
		/// <summary>
		/// Steps run in this order: reject a duplicate alias, set the project number and owner,
		/// store the entry, notify the owner, then hook the alias events to the owner's handlers.
		/// If the alias is a duplicate, the method throws before anything changes.
		/// </summary>
		public void AddDataSource(DataSourceRef dataSource, string curProjectNo)
		{
			if (this.ContainsDataSource(dataSource.Alias))
			{
				// For example, if "Cust" is already present, then adding " cust " also lands here,
				// because ContainsDataSource trims the alias and ignores case.
				throw (new Exception(string.Format("the DataSourceRef of alias is '{0}' is exist!", dataSource.Alias)));
			}
			((IXmlFormatter)dataSource).SecDevProjectNo = curProjectNo;
			((IXmlFormatter)dataSource).Owner = this._owner;
			_alDataSources.Add(dataSource);
			this._owner.OnDataSourceAdd(dataSource);
			// The owner's handlers receive later alias renames, so the owner can react to alias
			// changes after the entry is stored.
			dataSource.AliasChanged +=new EventHandler(this._owner.DataSource_AliasChanged);
			dataSource.AliasChanging +=new CancelEventHandler(this._owner.DataSource_AliasChanging);
		}

		public void AddEntityRef(string alias, string entityId, string curProjectNo)
		{
			this.AddDataSource(new EntityRef(alias, entityId), curProjectNo);
		}

		public void AddChildQueryRef(string alias, string childQueryName, string projectNo)
		{
			this.AddDataSource(new ChildQueryRef(alias, childQueryName), projectNo);
		}

		/// <summary>
		/// 移除指定的数据源
		/// </summary>
		/// <param name="alias">数据源的引用别名</param>
		public void RemoveDataSource(string alias)
		{
			DataSourceRef dataSource = this.GetDataSourceByAlias(alias);
			this.RemoveDataSource(dataSource);
		}

		/// <summary>
		/// 移除指定的数据源
		/// </summary>
		/// <param name="dataSource">数据源</param>
		public void RemoveDataSource(DataSourceRef dataSource)
		{
			// Undoes AddDataSource in the same order: take the entry out of the list, clear its
			// owner, notify the owner, then unhook the two alias handlers.
			this._alDataSources.Remove(dataSource);
			((IXmlFormatter)dataSource).Owner = null;
			this ._owner.OnDataSourceRemove(dataSource);
			// A new delegate still removes the earlier subscription, because delegates compare
			// equal when they have the same target and the same method.
			dataSource.AliasChanged -=new EventHandler(this._owner.DataSource_AliasChanged);
			dataSource.AliasChanging -=new CancelEventHandler(this._owner.DataSource_AliasChanging);
		}

		/// <summary>
		/// 按指定的引用别名查询数据源
		/// </summary>
		/// <param name="alias">数据源引用别名</param>
		/// <returns>数据源</returns>
		public DataSourceRef GetDataSourceByAlias(string alias)
		{
			// The match ignores case and surrounding spaces, so " Cust " finds an entry whose
			// alias is "cust". A null alias, or no match, gives null.
			if(alias==null) return null;
			alias = alias.Trim().ToLower();
			foreach(DataSourceRef item in this._alDataSources)
			{
				if(item.Alias.Trim().ToLower() == alias)
					return item;
			}
			return null;
		}

		/// <summary>
		/// 按指定的引用别名查询实体对象数据源
		/// </summary>
		/// <param name="alias">实体对象数据源引用别名</param>
		/// <returns>实体对象数据源</returns>
		public EntityRef GetEntityByAlias(string alias)
		{
			// Gives null when no entry has this alias, and also when the matching entry is not an
			// EntityRef.
			return this.GetDataSourceByAlias(alias) as EntityRef;
		}

		/// <summary>
		/// 按数据源ID查询数据源列表
		/// </summary>
		/// <param name="dataSourceID">数据源ID</param>
		/// <returns>数据源列表</returns>
		public DataSourceRef[] GetDataSourcesByID(string dataSourceID)
		{
			ArrayList alResult = new ArrayList();
			foreach(DataSourceRef item in this._alDataSources)
			{
				// This is an exact, case-sensitive comparison, unlike the alias lookups.
				if(item.DataSourceId == dataSourceID)
					alResult.Add(item);
			}
			DataSourceRef[] result = new DataSourceRef[alResult.Count];
			alResult.CopyTo(result);
			return result;
		}

		/// <summary>
		/// 获取当前数据源定义中所有的数据源定义
		/// </summary>
		/// <returns>数据源定义列表</returns>
		public DataSourceRef[] GetAllDataSource()
		{
			// Returns a new array that holds the same entries. Changing the array leaves the list
			// as it is.
			DataSourceRef[] dataSources = new DataSourceRef[this._alDataSources.Count];
			this._alDataSources.CopyTo(dataSources);
			return dataSources;
		}

		/// <summary>
		/// 是否包含指定引用别名的数据源
		/// </summary>
		/// <param name="alias">数据源引用别名</param>
		/// <returns></returns>
		public bool ContainsDataSource(string alias)
		{
			return (this.GetDataSourceByAlias(alias)!=null);
		}

		/// <summary>
		/// 是否包含
		/// </summary>
		/// <param name="dataSource">指定的数据源</param>
		/// <returns></returns>
		public bool ContainsDataSource(DataSourceRef dataSource)
		{
			// Uses ArrayList.Contains, which calls Equals on the stored entries and does not apply
			// the alias rule.
			return this._alDataSources.Contains(dataSource);
		}
		
		/// <summary>
		/// 增加一个数据过滤关系
		/// </summary>
		/// <param name="relation">数据关系</param>
		public void AddRelation(DataSourceRelation relation)
		{
			AddRelation(relation, "");
		}

		public void AddRelation(DataSourceRelation relation, string curProjectNo)
		{
			// A relation that equals, or mirrors, an existing one is rejected before any of its
			// state is changed.
			if (ContainsRelation(relation))
			{
				throw (new Exception("the relation is exist!"));
			}

			((IXmlFormatter)relation).SecDevProjectNo = curProjectNo;
			((IXmlFormatter)relation).Owner = this._owner;
			this._alRelations.Add(relation);
			this._owner.OnRelationAdd(relation);
		}

		/// <summary>
		/// 移除一个数据过滤关系
		/// </summary>
		/// <param name="relation">数据过滤关系</param>
		public void RemoveRelation(DataSourceRelation relation)
		{
			this._alRelations.Remove(relation);
			((IXmlFormatter)relation).Owner = null;
			this._owner.OnRelationRemove(relation);
		}

		/// <summary>
		/// 按指定的数据源引用别名移除数据源关系
		/// </summary>
		/// <param name="dataSourceAlias">数据源引用别名</param>
		public void RemoveRelation(string dataSourceAlias)
		{
			// The lookup returns a new array, so removing items from _alRelations while this loop
			// runs does not disturb it. Any relation with the alias on either side is removed.
			DataSourceRelation[] relations = this.GetRelationByDataSourceAlias(dataSourceAlias);
			if (relations != null)
			{
				foreach(DataSourceRelation item in relations)
				{
					this.RemoveRelation(item);
				}
			}
		}


		/// <summary>
		/// 获取所有的实体关系
		/// </summary>
		/// <returns>实体关系列表</returns>
		public DataSourceRelation[] GetAllRelations()
		{
			DataSourceRelation[] rs = new DataSourceRelation[this._alRelations.Count];
			this._alRelations.CopyTo(rs);
			return rs;
		}

		/// <summary>
		/// 获取与指定引用别名及指定字段名的相关实体关系
		/// </summary>
		/// <param name="dataSourceAlias">指定引用别名的实体</param>
		/// <param name="propertyName">属性名</param>
		/// <returns>实体关系列表</returns>
		public DataSourceRelation[] GetRelationByProperty(string dataSourceAlias, string propertyName)
		{
			if(dataSourceAlias==null || propertyName ==null) 
				return new DataSourceRelation[0];
			dataSourceAlias = dataSourceAlias.Trim().ToLower();
			propertyName = propertyName.Trim().ToLower();
			ArrayList alResult = new ArrayList();
			foreach(DataSourceRelation item in this._alRelations)
			{
				// A relation matches when the alias and property pair sits on either end. For
				// example, alias "a" with property "id" matches a relation a.id→b.x and also a
				// relation b.x→a.id.
				if((item.DataSourceAlias.Trim().ToLower() == dataSourceAlias && item.PropertyName.Trim().ToLower() == propertyName) ||
					(item.ReferenceDataSourceAlias.Trim().ToLower() == dataSourceAlias && item.ReferencePropertyName.Trim().ToLower() == propertyName))
				{
					alResult.Add(item);
				}
			}
			DataSourceRelation[] result = new DataSourceRelation[alResult.Count];
			alResult.CopyTo(result);
			return result;
		}

		/// <summary>
		/// 获取相关实体关系
		/// </summary>
		/// <param name="alias">实体的引用别名</param>
		/// <returns>实体关系列表</returns>
		public DataSourceRelation[] GetRelationByDataSourceAlias(string alias)
		{
			if(alias==null) return new DataSourceRelation[0];
			alias = alias.Trim().ToLower();
			ArrayList alResult = new ArrayList();
			foreach(DataSourceRelation item in this._alRelations)
			{
				if(item.DataSourceAlias.Trim().ToLower() == alias 
					|| item.ReferenceDataSourceAlias.Trim().ToLower()==alias)
				{
					alResult.Add(item);
				}
			}
			DataSourceRelation[] result = new DataSourceRelation[alResult.Count];
			alResult.CopyTo(result);
			return result;
		}
	
		/// <summary>
		/// 是否包含指定的实体关系
		/// </summary>
		/// <param name="relation">实体关系</param>
		/// <returns></returns>
		public bool ContainsRelation(DataSourceRelation relation)
		{
			foreach(DataSourceRelation item in this._alRelations)
			{
				// Uses exact, case-sensitive string equality. A relation also counts as present
				// when it is the mirror of a stored one: a.id→b.x matches b.x→a.id.
				if((relation.DataSourceAlias == item.DataSourceAlias && relation.PropertyName == item.PropertyName && relation.ReferenceDataSourceAlias == item.ReferenceDataSourceAlias && relation.ReferencePropertyName == item.ReferencePropertyName) || 
					(relation.DataSourceAlias == item.ReferenceDataSourceAlias && relation.PropertyName == item.ReferencePropertyName && relation.ReferenceDataSourceAlias == item.DataSourceAlias && relation.ReferencePropertyName == item.PropertyName))
				{
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="xml">xml</param>
		public void Deserialize(string xml)
		{
			XmlDocument xd = new XmlDocument();
			xd.LoadXml(xml);
			//反序列化
			this.Deserialize(xd.DocumentElement);

		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="node">节点</param>
		public void Deserialize(XmlNode node) 
		{
			// Passed to SecDevUtil as the owner, so each child that is read in receives the
			// extension values this class forwards from its own owner.
			IXmlFormatter iOwner = this;

			//获取当前数据源定义的数据源列表的xpath
			string dsXpath = this.GetDSXPath();
			//获取当前数据源定义的实体关系列表的xpath
			string rsXpath = this.GetRelationXPath();


			// Only the DataSources and Relations elements are read. Each entry goes through the
			// two-argument add methods with an empty project number, so a repeated alias or a
			// repeated relation throws in the middle of loading.
			foreach (XmlNode childNode in node.ChildNodes)
			{
				if (childNode is XmlElement)
				{
					//如果是数据源列表:则依次反序列化
					if (childNode.Name=="DataSources")
					{
						foreach (XmlNode childNode1 in childNode.ChildNodes)
						{
							//创建数据源引用对象，并加入列表
							this.AddDataSource(this.DeserializeDSRef(childNode1, dsXpath));
						}
					}
						//如果是实体关系列表:则依次反序列化
					else if (childNode.Name=="Relations")
					{
						foreach (XmlNode childNode1 in childNode.ChildNodes)
						{
							if (childNode1 is XmlElement && childNode1.Name=="Relation")
							{
								//创建实体关系引用对象，并加入列表
								DataSourceRelation dsr = new DataSourceRelation();

								IXmlFormatter i = dsr;
								SecDevUtil.Deserialize(i, iOwner, rsXpath, childNode1);
								this.AddRelation(dsr);
							}
						}
					}
				}
			}

			//增加扩展的数据
			SecDevItem[] dsRefs;
			// Extension entries recorded under the data source path are loaded next, each one
			// keeping its own project number. If such an entry has an alias already loaded inline,
			// it throws here.
			dsRefs = SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems, dsXpath);
			foreach (SecDevItem item in dsRefs)
			{
				XmlDocument xd = new XmlDocument();
				xd.LoadXml(item.ContentXml);
				DataSourceRef ds = this.DeserializeDSRef(xd.DocumentElement, dsXpath);
				this.AddDataSource(ds, item.ProjectNo);
			}

			SecDevItem[] relations;
			relations = SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems, rsXpath);
			foreach (SecDevItem item in relations)
			{
				DataSourceRelation rs = new DataSourceRelation();
				// Uses the string overload of SecDevUtil.Deserialize, which parses ContentXml
				// before the relation reads it.
				SecDevUtil.Deserialize(rs, this, rsXpath, item.ContentXml);
				this.AddRelation(rs, item.ProjectNo);
			}
		}

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns>序列化后的xml</returns>
        public string Serialize()
        {
            // SecDevUtil.Serialize adds an extension item to the owner's list for any entry whose
            // project number differs from the owner's. It also reports that case through the ref
            // flag.
            IXmlFormatter iOwner = this;
            string dsXpath = this.GetDSXPath();
            string rsXpath = this.GetRelationXPath();

            string sdsr = "";
            IXmlFormatter item;
            foreach (DataSourceRef ds in this._alDataSources)
            {
                item = ds;
                bool beDogItem = false;
                string sitem = SecDevUtil.Serialize(item, iOwner, dsXpath, ref beDogItem);
                // Plain entries are always written. Extension entries are written inline only when
                // IncludeSecDevInfo is true. For example, with the owner's project number "P1", an
                // entry with "P2" is left out when the flag is false.
                if ((beDogItem && iOwner.IncludeSecDevInfo) || (!beDogItem))
                {
                    sdsr += sitem;
                }

            }

            string srs = "";
            foreach (DataSourceRelation rs in this._alRelations)
            {
                item = rs;
                bool beDogItem = false;
                string sitem = SecDevUtil.Serialize(item, iOwner, rsXpath, ref  beDogItem);
                if ((beDogItem && iOwner.IncludeSecDevInfo) || (!beDogItem))
                {
                    srs += sitem;
                }

            }

            // Gives
            // `<BaseSetting><DataSources>…</DataSources><Relations>…</Relations></BaseSetting>`,
            // with a CRLF after each opening list tag. This is the shape that Deserialize reads
            // back.
            return string.Format("<BaseSetting><DataSources>\r\n{0}</DataSources><Relations>\r\n{1}</Relations></BaseSetting>", sdsr, srs);
        }

		private DataSourceRef DeserializeDSRef(XmlNode node,string xpath)
		{
			DataSourceRef dataSource = null;
			// The element name selects the type: "Entity" gives EntityRef and "ChildQuery" gives
			// ChildQueryRef.
			if(node.Name=="Entity")
			{
				dataSource = new EntityRef();
			}
			else if(node.Name=="ChildQuery")
			{
				dataSource = new ChildQueryRef();
			}
			SecDevUtil.Deserialize(dataSource, this, xpath, node);
			return dataSource;
		}

		/// <summary>
		/// 获取数据源定义的数据源列表的xpath
		/// </summary>
		private string GetDSXPath()
		{
            // If the owner's base path is "X", the result is "X/DataSources/DataSourceRef".
            // Serialize and Deserialize both use this path to match extension items.
            return ((IXmlFormatter)this).XPath + "/DataSources/DataSourceRef";
		}

        /// <summary>
        /// 获取数据源定义的实体关系列表的xpath
        /// </summary>
		private string GetRelationXPath()
		{
            return ((IXmlFormatter)this).XPath + "/Relations/Relation";
		}
	}
}

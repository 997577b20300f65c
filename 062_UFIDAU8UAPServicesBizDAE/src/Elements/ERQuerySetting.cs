/*
 * Models an entity-relationship query made of sorts, groups, conditions, group conditions, row
 * permission infos, child queries, a base setting with data sources and relations, and a TopNum
 * limit. All of these are created in the constructor with this setting as owner. It reads and
 * writes them as XML sections, and Deserialize also appends extra items taken from the
 * development-project item list by matching per-section XPaths built from the formatter path and
 * the query name. When a data source is removed or renamed, the handlers here cascade the change
 * through columns, sorts, groups, row permissions, conditions and relations, and raise the
 * collection events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	///ERQuerySetting 的摘要说明。
	/// </summary>
	[Serializable]
	[Guid("C0A172E6-17BA-44f5-B921-0800FB2E3320")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ERQuerySetting : QuerySetting	{
		#region 事件
		/// <summary>
		/// Raised by the On... methods below, with this setting as sender and the data source or
		/// relation as the collection element.
		/// </summary>
		public event CollectionChangeEventHandler DataSourceAdd;
		public event CollectionChangeEventHandler DataSourceRemove;
		public event CollectionChangeEventHandler RelationAdd;
		public event CollectionChangeEventHandler RelationRemove;

		#endregion
		/// <summary>
		/// Compared, after trimming and lowercasing both sides, against a child query's querist
		/// attribute to choose ERChildQuerySetting; it is also assigned to _queristName in the
		/// constructor.
		/// </summary>
		public static string QUERIST = "ERQuerist";

		/// <summary>
		/// -1 means no limit, and only values above -1 are serialized.
		/// </summary>
		private int _topNum;
		//排序集合
		private SortItemCollection _sorts;
		//汇总集合
		private GroupItemCollection _groups;
		//条件集合
		private ConditionCollection _conditions;
		//汇总条件集合
		private ConditionCollection _groupConditions;
		//子查询集合
		private ChildQueryCollection _childQueries;

		//基本设置
		private ERQueryBaseSetting _baseSetting;

		//行级权限中使用的行权限
		private RowAuthInfoCollection _usedRowAuthInfos;

		#region 属性
		/// <summary>
		/// The collection properties have no setters. Each collection is created once in the
		/// constructor with this setting as owner, so the data source handlers and the readers
		/// below all work on the same instances.
		/// </summary>
		public SortItemCollection Sorts
		{
			get
			{
				return _sorts;
			}
		}
		public GroupItemCollection Groups
		{
			get
			{
				return _groups;
			}
		}
		public ConditionCollection Conditions
		{
			get
			{
				return _conditions;
			}
		}
		
		public ConditionCollection GroupConditions
		{
			get
			{return _groupConditions;
			}
		}

		public ChildQueryCollection ChildQueries
		{
			get
			{
				return _childQueries;
			}
		}

		public ERQueryBaseSetting BaseSetting
		{
			get
			{
				return _baseSetting;
			}
		}

		/// <summary>
		/// 返回结果集中的顶部指定数目的记录，-1表示无限制
		/// </summary>
		public int TopNum
		{
			get
			{
				return _topNum;
			}
			set
			{
				_topNum = value;
			}
		}

		/// <summary>
		/// 查询中实际使用的行权限
		/// </summary>
		public RowAuthInfoCollection UsedRowAuthInfos
		{
			get
			{
				return _usedRowAuthInfos;
			}
		}
		#endregion

		#region 构造方法
		public ERQuerySetting():this("","")
		{
		}
		public ERQuerySetting(string name,string description):base(name,"",description)
		{
			_sorts = new SortItemCollection(this);
			_groups = new GroupItemCollection(this);
			_conditions = new ConditionCollection(this);
			_groupConditions = new ConditionCollection(this);
			_childQueries = new ChildQueryCollection(this);
			_baseSetting = new ERQueryBaseSetting(this);
			this._queristName = QUERIST;
			this._topNum = -1;//默认不限制个数
			this._resultTable = new ERQueryResultTable(this);
			//初始化行级权限的存储结构
			this._usedRowAuthInfos = new RowAuthInfoCollection(this);
		}
		#endregion
		#region 序列化、反序列化
		public override void Deserialize(XmlNode node)
		{
			// The base content is read first. The project items matched below are then appended
			// after anything already in the collections, and each passes its project number to
			// Add.
			base.Deserialize(node);
			//反序列化当前xml中包含的安全性开发内容
			string sortXPath = GetSortXPath();
			string groupXPath = GetGroupXPath();
			string conditionXPath = GetConditionXPath();
			string groupConditionXPath = GetGroupConditionXPath();
			string authXPath = GetAuthXPath();
			string childQueryXPath = GetChildQueryXPath();
			
			//反序列化排序字段集合
			SecDevItem[] secDevItems = SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems,sortXPath);
			SortItem sortItem;
			foreach(SecDevItem secDevItem in secDevItems)
			{
				sortItem = new SortItem();
				SecDevUtil.Deserialize(sortItem,this,sortXPath,secDevItem.ContentXml);
				this.Sorts.Add(sortItem,secDevItem.ProjectNo);
			}
			//反序列化汇总字段集合
			secDevItems = SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems,groupXPath);
			GroupItem groupItem;
			foreach(SecDevItem secDevItem in secDevItems)
			{
				groupItem = new GroupItem();
				SecDevUtil.Deserialize(groupItem,this,groupXPath,secDevItem.ContentXml);
				this.Groups.Add(groupItem,secDevItem.ProjectNo);
			}
			//反序列化条件字段集合
			secDevItems = SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems,conditionXPath);
			Condition condition;
			foreach(SecDevItem secDevItem in secDevItems)
			{
				condition = new Condition();
				SecDevUtil.Deserialize(condition,this,conditionXPath,secDevItem.ContentXml);
				this.Conditions.Add(condition,secDevItem.ProjectNo);
			}
			//反序列化汇总条件字段集合
			secDevItems = SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems,groupConditionXPath);
			GroupCondition groupCondition;
			foreach(SecDevItem secDevItem in secDevItems)
			{
				groupCondition = new GroupCondition();
				SecDevUtil.Deserialize(groupCondition,this,groupConditionXPath,secDevItem.ContentXml);
				this.GroupConditions.Add(groupCondition,secDevItem.ProjectNo);
			}
			//反序列化行权限字段集合
			secDevItems = SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems,authXPath);
			RowAuthInfo authInfo;
			foreach(SecDevItem secDevItem in secDevItems)
			{
				authInfo = new RowAuthInfo();
				SecDevUtil.Deserialize(authInfo,this,authXPath,secDevItem.ContentXml);
				this.UsedRowAuthInfos.Add(authInfo,secDevItem.ProjectNo);
			}
			//反序列化子查询集合
			secDevItems = SecDevUtil.FindByXPath(((IXmlFormatter)this).SecDevItems,childQueryXPath);
            XmlDocument xmldoc;
            string querist;
			IChildQuerySetting childQuery;
			foreach(SecDevItem secDevItem in secDevItems)
			{
                
                xmldoc = new XmlDocument();
                // Child query content is parsed here so its querist attribute can be read before a
                // type is chosen. The parsed root element, not the raw string, is then passed to
                // Deserialize.
                xmldoc.LoadXml(secDevItem.ContentXml);
				querist = "";
                // A missing querist attribute leaves the empty string, which is then compared like
                // any other value.
                if (xmldoc.DocumentElement.Attributes["querist"] != null)
                {
					querist = xmldoc.DocumentElement.Attributes["querist"].Value;
                }
				childQuery = null;
				// Unless the querist matches one of the two names, the item is skipped without
				// error.
				if(querist.Trim().ToLower()==QUERIST.Trim().ToLower())
				{
                    childQuery = new ERChildQuerySetting();
				}
				else if(querist.Trim().ToLower()==SQLQuerySetting.QUERIST.Trim().ToLower())
				{
					childQuery = new SQLChildQuery();
				}
				if(childQuery!=null)
				{
					SecDevUtil.Deserialize(childQuery,this,childQueryXPath,xmldoc.DocumentElement);
					this.ChildQueries.Add((QuerySetting)childQuery,secDevItem.ProjectNo);
				}
			}
		}
		
		protected override void DeserializeContent(XmlNode node)
		{
			// Non-element nodes are ignored, and element names not listed below fall through with
			// no effect.
			if(!(node is XmlElement)) return;
			if(node.Name=="Sorts")
			{
				DeserializeSorts(node,GetSortXPath());
			}
			else if(node.Name=="Groups")
			{
				DeserializeGroups(node,GetGroupXPath());
			}
			else if(node.Name=="Conditions")
			{
				DeserializeConditions(node,GetConditionXPath());
			}
			else if(node.Name=="GroupConditions")
			{
				DeserializeGroupConditions(node,GetGroupConditionXPath());
			}
			else if(node.Name=="RowAuthInfos")
			{
				DeserializeRowAuthInfos(node,GetAuthXPath());
			}
			else if(node.Name=="BaseSetting")
			{
				this.BaseSetting.Deserialize(node);
			}
			else if(node.Name=="ChildQueries")//包含在子查询元素数据与当前查询分开
			{
				DeserializeChildQuery(node,GetChildQueryXPath());
			}
            else if (node.Name == "TopNum" && node.Attributes["value"] != null)
            {
                // A TopNum element without a value attribute is ignored and keeps the current
                // value. Unparsable or overflowing text such as "abc" sets -1.
                try
                {
                    this.TopNum = int.Parse(node.Attributes["value"].Value);
                }
                catch//发生异常取全部记录
                {
                    this.TopNum = -1;
                }
            }
		}

		#region 反序列化行权限
		/// <summary>
		/// 序列化行权限
		/// </summary>
		/// <param name="node">规划的xml</param>
		/// <param name="xpath">规划的xml的路径</param>
		protected void DeserializeRowAuthInfos(XmlNode node,string xpath)
		{
			RowAuthInfo info;
			foreach(XmlNode chNode in node.ChildNodes)
			{
				// Only RowAuthInfo child elements are read, and other children are skipped. Items
				// are added without a project number, unlike those appended in Deserialize.
				if (chNode is XmlElement && chNode.Name == "RowAuthInfo")
				{//反序列化当前节点为行权限
					info = new RowAuthInfo();
					SecDevUtil.Deserialize(info,this,xpath,chNode);
					this.UsedRowAuthInfos.Add(info);
				}
			}
		}
		#endregion

		#region 反序列化排序
		/// <summary>
		/// 序列化排序
		/// </summary>
		/// <param name="node">规划的xml</param>
		/// <param name="xpath">规划的xml的路径</param>
		protected void DeserializeSorts(XmlNode node,string xpath)
		{
			SortItem item;
			// Same pattern as the other section readers: each child element with the expected tag
			// becomes a new item, deserialized with this setting as parent and the section XPath.
			foreach(XmlNode chNode in node.ChildNodes)
			{
				if (chNode is XmlElement && chNode.Name == "Sort")
				{//反序列化当前节点为排序字段
					item = new SortItem();
					SecDevUtil.Deserialize(item,this,xpath,chNode);
					this.Sorts.Add(item);
				}
			}
		}
		#endregion
		#region 反序列化汇总
		/// <summary>
		/// 序列化汇总
		/// </summary>
		/// <param name="node">规划的xml</param>
		/// <param name="xpath">规划的xml的路径</param>
		protected void DeserializeGroups(XmlNode node,string xpath)
		{
			GroupItem item;
			foreach(XmlNode chNode in node.ChildNodes)
			{
				if (chNode is XmlElement && chNode.Name == "Group")
				{//反序列化当前节点为汇总字段
					item = new GroupItem();
					SecDevUtil.Deserialize(item,this,xpath,chNode);
					this.Groups.Add(item);
				}
			}
		}
		#endregion

		#region 反序列化条件
		/// <summary>
		/// 反序列化条件
		/// </summary>
		/// <param name="node">规划的xml</param>
		/// <param name="xpath">规划的xml的路径</param>
		protected void DeserializeConditions(XmlNode node,string xpath)
		{
			Condition item;
			foreach(XmlNode chNode in node.ChildNodes)
			{
				if (chNode is XmlElement && chNode.Name == "Condition")
				{//反序列化当前节点为条件字段
					item = new Condition();
					SecDevUtil.Deserialize(item,this,xpath,chNode);
					this.Conditions.Add(item);
				}
			}
		}

		/// <summary>
		/// 反序列化汇总条件
		/// </summary>
		/// <param name="node">规划的xml</param>
		/// <param name="xpath">规划的xml的路径</param>
		protected void DeserializeGroupConditions(XmlNode node,string xpath)
		{
			GroupCondition item;
			foreach(XmlNode chNode in node.ChildNodes)
			{
				if (chNode is XmlElement && chNode.Name == "GroupCondition")
				{//反序列化当前节点为条件字段
					item = new GroupCondition();
					SecDevUtil.Deserialize(item,this,xpath,chNode);
					this.GroupConditions.Add(item);
				}
			}
		}
		#endregion
		#region 反序列化子查询
		/// <summary>
		/// 反序列化子查询
		/// </summary>
		/// <param name="node">规划的xml</param>
		/// <param name="xpath">规划的xml的路径</param>
		protected void DeserializeChildQuery(XmlNode node,string xpath)
        {
            string querist;
            IChildQuerySetting childQuery;
			foreach(XmlNode chNode in node.ChildNodes)
			{
                // Each child element chooses its type by querist attribute as in Deserialize;
                // elements matching neither name are skipped.
                if (!(chNode is XmlElement)) continue;
                querist = "";
                if (chNode.Attributes["querist"] != null)
                {
                    querist = chNode.Attributes["querist"].Value;
                }
                childQuery = null;
                if (querist.Trim().ToLower() == QUERIST.Trim().ToLower())
                {
                    childQuery = new ERChildQuerySetting();
                }
                else if (querist.Trim().ToLower() == SQLQuerySetting.QUERIST.Trim().ToLower())
                {
                    childQuery = new SQLChildQuery();
                }
                if (childQuery != null)
				{//反序列化当前节点为子查询
					SecDevUtil.Deserialize(childQuery,this,xpath,chNode);
					this.ChildQueries.Add(childQuery);
				}
			}
		}
		#endregion

		protected override string SerializeContent()
		{
			#region 用于序列化过滤的部分
			// The setting's own formatter view; its IncludeSecDevInfo decides whether items
			// flagged by SecDevUtil.Serialize are written.
			IXmlFormatter nowObj = this;

			bool flag = false;
			string xmlContent;
			string sortXPath = GetSortXPath();
			string groupXPath = GetGroupXPath();
			string conditionXPath = GetConditionXPath();
			string groupConditionXPath = GetGroupConditionXPath();
			string authXPath = GetAuthXPath();
			string childQueryXPath = GetChildQueryXPath();
			string baseSettingXPath = GetBaseSettingXPath();
			#endregion
			string result = "";
			if(this.Sorts.Count>0)
			{
				foreach(SortItem item in this.Sorts)
				{
					flag = false;
					xmlContent = SecDevUtil.Serialize(item,nowObj,sortXPath,ref flag);
					// An item is dropped only when the call sets flag and IncludeSecDevInfo is
					// false; unflagged items are always written. The same test guards every
					// section below.
					if((flag && nowObj.IncludeSecDevInfo) || (!flag))
					{
						result += xmlContent;
					}
				}
				// An empty collection writes no Sorts element at all, but a non-empty one whose
				// items were all dropped still writes an empty <Sorts></Sorts>. The other sections
				// follow the same rule.
				result = string.Format("<Sorts>{0}</Sorts>",result);
			}

			#region 序列化汇总字段
			string s1 = "";
			if(this.Groups.Count>0)
			{
				foreach(GroupItem item in this.Groups)
				{
					flag = false;
					xmlContent = SecDevUtil.Serialize(item,nowObj,groupXPath,ref flag);
					if((flag && nowObj.IncludeSecDevInfo) || (!flag))
					{
						s1 += xmlContent;
					}
				}
				s1 = string.Format("<Groups>{0}</Groups>",s1);
			}
			#endregion

			#region 序列化条件字段
			string s2 = "";
			if(this.Conditions.Count>0)
			{
				foreach(Condition item in this.Conditions)
				{
					flag = false;
					xmlContent = SecDevUtil.Serialize(item,nowObj,conditionXPath,ref flag);
					if((flag && nowObj.IncludeSecDevInfo) || (!flag))
					{
						s2 += xmlContent;
					}
				}
				s2 = string.Format("<Conditions>{0}</Conditions>",s2);
			}
			#endregion
			#region 序列化汇总条件字段
			string s3 = "";
			if(this.GroupConditions.Count>0)
			{
				foreach(GroupCondition item in this.GroupConditions)
				{
					flag = false;
					xmlContent = SecDevUtil.Serialize(item,nowObj,groupConditionXPath,ref flag);
					if((flag && nowObj.IncludeSecDevInfo) || (!flag))
					{
						s3 += xmlContent;
					}
				}
				s3 = string.Format("<GroupConditions>{0}</GroupConditions>",s3);
			}
			#endregion
			#region 序列化权限字段
			string s4 = "";
			if(this.UsedRowAuthInfos.Count>0)
			{
				foreach(RowAuthInfo item in this.UsedRowAuthInfos)
				{
					flag = false;
					xmlContent = SecDevUtil.Serialize(item,nowObj,authXPath,ref flag);
					if((flag && nowObj.IncludeSecDevInfo) || (!flag))
					{
						s4 += xmlContent;
					}
				}
				s4 = string.Format("<RowAuthInfos>{0}</RowAuthInfos>",s4);
			}
			#endregion
			#region 序列化子查询字段
			string s5 = "";
			if(this.ChildQueries.Count>0)
			{
				// Child queries are serialized as QuerySetting, the same base type they are cast
				// to when added in Deserialize.
				foreach(QuerySetting item in this.ChildQueries)
				{
					flag = false;
					xmlContent = SecDevUtil.Serialize(item,nowObj,childQueryXPath,ref flag);
					if((flag && nowObj.IncludeSecDevInfo) || (!flag))
					{
						s5 += xmlContent;
					}
				}
				s5 = string.Format("<ChildQueries>{0}</ChildQueries>",s5);
			}
            string s6 = "";
            if (this.TopNum > -1)
            {
                // For example, TopNum 10 gives <TopNum value='10'/>. The default -1 writes
                // nothing, and reading that back leaves the constructor's -1.
                s6 = string.Format("<TopNum value='{0}'/>",this.TopNum);
            }

            // The base setting is always serialized, with no project-item filtering.
            string s7 = this.BaseSetting.Serialize();
			#endregion

			// Sections are emitted in a fixed order: sorts, groups, conditions, group conditions,
			// row permissions, child queries, TopNum, base setting, then the inherited content.
			return result + s1 + s2 + s3 + s4 + s5 +s6 + s7 + base.SerializeContent();
		}
		internal protected string GetBaseSettingXPath()
		{
			// Same pattern as the private path builders below: formatter path, a name predicate,
			// then the section path. This one is internal protected, so other classes in the
			// assembly and subclasses can use it.
			return string.Format("{0}[@name='{1}']/BaseSetting",((IXmlFormatter)this).XPath,Name);
		}
		#endregion
		#region 私有方法
		private string GetChildQueryXPath()
		{
			// Used both to filter project items in Deserialize and as the path passed to
			// SecDevUtil for each child query.
			return string.Format("{0}[@name='{1}']/ChildQueries/ChildQuery",((IXmlFormatter)this).XPath,Name);
		}
		private string GetGroupConditionXPath()
		{
			return string.Format("{0}[@name='{1}']/GroupConditions/GroupCondition",((IXmlFormatter)this).XPath,Name);
		}

		private string GetConditionXPath()
		{
			return string.Format("{0}[@name='{1}']/Conditions/Condition",((IXmlFormatter)this).XPath,Name);
		}

		private string GetGroupXPath()
		{
			return string.Format("{0}[@name='{1}']/Groups/Group",((IXmlFormatter)this).XPath,Name);
		}

		private string GetSortXPath()
		{
			return string.Format("{0}[@name='{1}']/Sorts/Sort",((IXmlFormatter)this).XPath,Name);
		}

		private string GetAuthXPath()
		{
			return string.Format("{0}[@name='{1}']/RowAuthInfos/RowAuthInfo",((IXmlFormatter)this).XPath,Name);
		}

		///当引起事件
		internal protected virtual void OnDataSourceAdd(DataSourceRef dataSource)
		{
			// Events are raised only when a handler is attached; the same check guards the other
			// three raisers.
			if(this.DataSourceAdd!=null)
			{
				this.DataSourceAdd(this,new CollectionChangeEventArgs(CollectionChangeAction.Add,dataSource));
			}
		}

		/// <summary>
		/// deal remove a data source from setting, all other data source in setting which relative to this removed data source
		///should be deleted too.
		/// </summary>
		/// <param name="dataSource">the deleted data source</param>
		internal protected virtual void OnDataSourceRemove(DataSourceRef dataSource)
		{
			//删除结果集对应的数据源
			ArrayList removeColumn = new ArrayList();
			// Only property-sourced columns are matched by alias; calculated columns are kept even
			// if their formula mentions the removed alias.
			foreach(ERQueryResultColumn column in this.QueryResultTable.Columns)
			{
				if(column.SourceType==ERColumnSourceTypeEnum.Property
					&& column.DataSourceAlias==dataSource.Alias)
				{
					removeColumn.Add(column);
				}
			}
			// Matches are collected first and removed in a second pass, so no collection is
			// changed while it is being enumerated. The same list is cleared and reused for each
			// section.
			foreach(ERQueryResultColumn column in removeColumn)
			{
				this.QueryResultTable.Columns.Remove(column);
			}

			//删除排序字段
			removeColumn.Clear();
			// Sorts and groups are matched by DataSourceAlias and row permissions by EntityAlias,
			// all with exact string comparison.
			foreach(SortItem sortItem in this.Sorts)
			{
				if(sortItem.DataSourceAlias==dataSource.Alias)
				{
					removeColumn.Add(sortItem);
				}
			}
			foreach(SortItem sortItem in removeColumn)
			{
				this.Sorts.Remove(sortItem);
			}

			//删除汇总字段
			removeColumn.Clear();
			foreach(GroupItem groupItem in this.Groups)
			{
				if(groupItem.DataSourceAlias==dataSource.Alias)
				{
					removeColumn.Add(groupItem);
				}
			}
			foreach(GroupItem groupItem in removeColumn)
			{
				this.Groups.Remove(groupItem);
			}

			//删除行权限使用中的表
			removeColumn.Clear();
			foreach(RowAuthInfo info in this.UsedRowAuthInfos)
			{
				if(info.EntityAlias==dataSource.Alias)
				{
					removeColumn.Add(info);
				}
			}
			foreach(RowAuthInfo info in removeColumn)
			{
				this.UsedRowAuthInfos.Remove(info);
			}

			//下面句语句从相应数据源基本设置中删除相应于数据源的关系			
			this.BaseSetting.RemoveRelation(dataSource.Alias);


			// Conditions, group conditions and child queries are not touched. The event is raised
			// last, after the cleanup and the relation removal, so handlers see the reduced
			// setting.
			if(this.DataSourceRemove!=null)
			{
				this.DataSourceRemove(this,new CollectionChangeEventArgs(CollectionChangeAction.Remove,dataSource));
			}
		}
		internal protected virtual void OnRelationAdd(DataSourceRelation relation)
		{
			if(this.RelationAdd!=null)
			{
				this.RelationAdd(this,new CollectionChangeEventArgs(CollectionChangeAction.Add,relation));
			}
		}
		internal protected virtual void OnRelationRemove(DataSourceRelation relation)
		{
			if(this.RelationRemove!=null)
			{
				this.RelationRemove(this,new CollectionChangeEventArgs(CollectionChangeAction.Remove,relation));
			}
		}

		/// <summary>
		/// change corresponding alias in setting relative to the changed datasource,including:
		/// sortfield,groupfield,condition,groupcondition
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args1"></param>
		public virtual void DataSource_AliasChanged(object sender,System.EventArgs args1)
		{
			// The casts expect PropertyChangedArgs whose changed object is the renamed
			// DataSourceRef and whose previous value is the old alias string; other arguments
			// throw InvalidCastException.
			PropertyChangedArgs args = (PropertyChangedArgs)args1;
			DataSourceRef dsrNew = (DataSourceRef)args.ChangedObject;
			string strOld = (string)args.PreviousValue;
			Hashtable hashtable = new Hashtable();
			// One-entry map from old to new alias, used by ReplaceOwner to rewrite references to
			// the old alias inside formulas, condition text and join expressions.
			hashtable[strOld] = dsrNew.Alias;
			RegexUtil ru = new RegexUtil();
			foreach(ERQueryResultColumn column in this.QueryResultTable.Columns)
			{
				if(column.SourceType == ERColumnSourceTypeEnum.Property)
				{
					// Property columns change only on an exact alias match. For example, renaming
					// a to b moves a column with DataSourceAlias a to b.
					if(strOld==column.DataSourceAlias)
					{
						column.DataSourceAlias = dsrNew.Alias;						
					}
				}
				else
				{
					// Non-property columns are not matched by alias; their formula text is
					// rewritten with the map instead.
					column.CalcFormula = ru.ReplaceOwner(column.CalcFormula,hashtable);
				}
			}

			foreach(Condition cond in this.Conditions)
			{
				// Condition and group-condition text is passed through ReplaceOwner
				// unconditionally, even when the old alias does not appear.
				cond.Content = ru.ReplaceOwner(cond.Content,hashtable);
			}

			foreach(GroupCondition gcond in this.GroupConditions)
			{
				gcond.Content = ru.ReplaceOwner(gcond.Content,hashtable);
			}

			foreach(SortItem sort in this.Sorts)
			{
				if(sort.DataSourceAlias==strOld)
				{
					sort.DataSourceAlias = dsrNew.Alias;
				}
			}
			foreach(GroupItem group in this.Groups)
			{
				if(group.DataSourceAlias==strOld)
				{
					group.DataSourceAlias = dsrNew.Alias;
				}
			}
			foreach(RowAuthInfo rai in this.UsedRowAuthInfos)
			{
				if(rai.EntityAlias==strOld)
				{
					rai.EntityAlias = dsrNew.Alias;
				}
			}

			//是否修改数据源基本设置中的关系也相应变动

			DataSourceRelation[] relations = this.BaseSetting.GetRelationByDataSourceAlias(strOld);
			// Relations are looked up by the old alias. Either end of a relation may match, so
			// both ends are checked below, and a null result means none refer to it.
			if(relations!=null)
			{
				RelationCustomSetting seting;
				ArrayList names;
				foreach(DataSourceRelation relation in relations)
				{
					if(relation.DataSourceAlias==strOld)
					{
						// A relation with both ends on the old alias has both updated.
						relation.DataSourceAlias=dsrNew.Alias;
					}
					if(relation.ReferenceDataSourceAlias==strOld)
					{
						relation.ReferenceDataSourceAlias=dsrNew.Alias;
					}
					seting = relation.CustomSetting;
					if(seting.OnExpression!=null && seting.OnExpression.Trim()!="")
					{
						names=ru.MatchOwner(seting.OnExpression);
						// The expression is rewritten only when MatchOwner finds the old alias
						// among the names it extracts.
						if(names.Contains(strOld))
						{
							seting.OnExpression = ru.ReplaceOwner(seting.OnExpression,hashtable);
						}

					}
					if(seting.JoinObjectName!=null && seting.JoinObjectName.Trim()!="")
					{
						// Unlike the exact alias matches above, the join object name is compared
						// after trimming and lowercasing.
						if(seting.JoinObjectName.Trim().ToLower()==strOld.Trim().ToLower())
						{
							seting.JoinObjectName = dsrNew.Alias;
						}
					}
				}
			}
		}
		///data source modified by UI logic ,when alias changing ,but not changed yet. 
		///if changing the alias of a data source ,but the new alias has already existed in other data source,
		///it will lead to a exception but the data source may not be restore successful!
		///guess this case,this method will check first before changing.
		public virtual void DataSource_AliasChanging(object sender,System.ComponentModel.CancelEventArgs args1)
		{
			PropertyChangingArgs args = (PropertyChangingArgs)args1;
			string newAlias = (string)args.ProposedValue;
			// The proposed alias is checked against the base setting's data sources, and a
			// duplicate is rejected by throwing rather than by setting Cancel on the arguments.
			if(this.BaseSetting.ContainsDataSource(newAlias))
			{
				throw new Exception(string.Format("the DataSourceRef of alias is '{0}' is exist , can't change!",newAlias));
			}

		}

		#endregion

		#region DataSources事件处理方法
		public void DataSource_Remove(object sender,CollectionChangeEventArgs args)
		{
			DataSourceRef dsRef = (DataSourceRef)args.Element;
		}
		#endregion
	}
}

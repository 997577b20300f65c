/*
 * Holds an entity's physical table references and the join relations between them, and keeps both
 * lists in step with the owning Entity. Adding a table or relation stamps a project number, makes
 * the entity its formatter owner and calls the entity back. Tables also get their alias-change
 * events wired to the entity's handlers. Alias, name and relation lookups compare trimmed,
 * lower-cased text, except ContainsRelation. Deserialize rebuilds both lists first from the Tables
 * and Relations elements, then from secondary-development items found under XPaths built from the
 * entity's base-setting XPath. Serialize writes the lists back inside a BaseSetting element.
 */
using System;
using System.Xml;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// EntityBaseSetting 实体的基本设置包括实体关联的物理表和关联关系。
	/// </summary>
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("F1904496-53C7-4794-A2FA-D89F4EA70714")]	
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.EntityBaseSetting")]
	public class EntityBaseSetting : IXmlFormatter
	{
		/// <summary>
		/// Ordered list of PhysicsTableRef. Aliases stay unique ignoring case and surrounding
		/// spaces, because AddTable rejects duplicates.
		/// </summary>
		private ArrayList _alTables;
		/// <summary>
		/// PhysicsTableRelation list. AddRelation rejects a relation that ContainsRelation already
		/// finds in either direction.
		/// </summary>
		private ArrayList _alRelations;
		/// <summary>
		/// The entity this setting belongs to. It supplies the XPath, the secondary-development
		/// state and the add and remove callbacks.
		/// </summary>
		private Entity _owner;
		#region IXmlFormatter 成员
		/// <summary>
		/// Items added here get the entity as their owner, not this object. The owner is fixed at
		/// construction, so the setter throws.
		/// </summary>
		IXmlFormatter IXmlFormatter.Owner
		{
			get
			{
				return _owner;
			}
			set
			{
				throw new NotSupportedException("Error EntityBaseSetting Owner.Set invoke!");
			}
		}
		/// <summary>
		/// Base path for the Tables/Table and Relations/Relation XPaths used to match
		/// secondary-development items.
		/// </summary>
		string IXmlFormatter.XPath
		{
			get
			{
				return _owner.GetBaseSettingXPath();
			}
			set
			{
				throw new NotSupportedException("EntityBaseSetting::IXmlFormatter.XPath.Set");
			}
		}
		/// <summary>
		/// Secondary-development items are shared with the entity: reads and writes go straight to
		/// its list.
		/// </summary>
		ArrayList IXmlFormatter.SecDevItems
		{
			get
			{
				return ((IXmlFormatter)_owner).SecDevItems;
			}
			set
			{
				((IXmlFormatter)_owner).SecDevItems = value;
			}
		}
		/// <summary>
		/// The project number lives on the entity, so setting it here changes it for the whole
		/// entity.
		/// </summary>
		string IXmlFormatter.SecDevProjectNo
		{
			get
			{
				return ((IXmlFormatter)_owner).SecDevProjectNo;
			}
			set
			{				
				((IXmlFormatter)_owner).SecDevProjectNo = value;
			}
		}
		/// <summary>
		/// The include flag is the entity's too, so Serialize here follows whatever the entity is
		/// set to.
		/// </summary>
		bool IXmlFormatter.IncludeSecDevInfo
		{
			get
			{
				return ((IXmlFormatter)_owner).IncludeSecDevInfo;
			}
			set
			{
				((IXmlFormatter)_owner).IncludeSecDevInfo = value;
			}
		}
		#endregion 
		
		/// <summary>
		/// The add, remove, XPath and forwarding members all dereference the owner, so it must not
		/// be null.
		/// </summary>
		internal EntityBaseSetting(Entity owner)
		{
			this._alTables = new ArrayList();
			this._alRelations = new ArrayList();
			this._owner = owner;
		}
		/// <summary>
		/// Passes an empty project number. It is not null, so AddTable still writes it to the
		/// table's SecDevProjectNo.
		/// </summary>
		public void AddTable(PhysicsTableRef table)
		{
			AddTable(table,"");
		}
		/// <summary>
		/// The duplicate check runs first, so a failure changes nothing. After it come the project
		/// number (skipped only for null), the list insert, the owner, the alias events and the
		/// entity callback. Example: with "Main" present, adding " main " throws, because
		/// GetTableByAlias trims and lower-cases both sides.
		/// </summary>
		public void AddTable(PhysicsTableRef table,string curProjectNo)
		{
			if(ContainsTable(table.Alias))
			{
				throw new Exception(string.Format("the PhysicsTableRef of alias is '{0}' is exist!",table.Alias));
			}
			if(curProjectNo != null)
            {
                ((IXmlFormatter)table).SecDevProjectNo = curProjectNo;
            }
			this._alTables.Add(table);
			((IXmlFormatter)table).Owner = this._owner;
            // The entity's handlers receive alias changes from every table in this list;
            // RemoveTable detaches them again.
            table.AliasChanging += new CancelEventHandler(_owner.Table_AiasChanging);
            table.AliasChanged += new EventHandler(_owner.Table_AiasChanged);
			_owner.OnTableAdd(table);
		}		
		/// <summary>
		/// 添加一个表对象。
		/// </summary>
		/// <param name="alias">表在实体中的别名</param>
		/// <param name="tableId">表的编号</param>
		/// <param name="tableName">表的名称</param>
		/// <param name="type">套账类型</param>
		public void AddTable(string alias,string tableId,string tableName,TableTypeEnum type)
		{
			AddTable(alias,tableId,tableName,type,"");
		}
		/// <summary>
		/// 添加一个表对象。
		/// </summary>
		/// <param name="alias">表在实体中的别名</param>
		/// <param name="tableId">表的编号</param>
		/// <param name="tableName">表的名称</param>
        /// <param name="type">套账类型</param>
		/// <param name="curProjectNo"></param>
		public void AddTable(string alias,string tableId,string tableName,TableTypeEnum type,string curProjectNo)
		{
			// The new reference goes through the same duplicate check and wiring as any other
			// added table.
			AddTable(new PhysicsTableRef(alias,tableId,tableName,type),curProjectNo);
		}
		/// <summary>
		/// 移除表
		/// </summary>
		/// <param name="alias">表在实体中的别名</param>		
		public void RemoveTable(string alias)
		{
            // The lookup gives null when no alias matches, and RemoveTable accepts null.
            PhysicsTableRef table = GetTableByAlias(alias);
            this.RemoveTable(table);
		}
		/// <summary>
		/// 移除表
		/// </summary>
        /// <param name="table">要移除的表</param>
		public void RemoveTable(PhysicsTableRef table)
		{
			if(table != null)
			{
				// Removing a newly created delegate detaches the one added in AddTable, because
				// delegates compare equal by target and method.
				table.AliasChanging -= new CancelEventHandler(_owner.Table_AiasChanging);
				table.AliasChanged -= new EventHandler(_owner.Table_AiasChanged);
				((IXmlFormatter)table).Owner = null;
			}
			// ArrayList.Remove does nothing for an item it does not hold, so an absent table
			// leaves the list unchanged before the entity is notified.
			this._alTables.Remove(table);
			_owner.OnTableRemove(table);
		}	
		/// <summary>
		/// 获取一个表
		/// </summary>
		/// <param name="alias">表的别名</param>
		/// <returns>表别名和指定相同的表</returns>
		public PhysicsTableRef GetTableByAlias(string alias)
		{
			if(alias == null)
				return null;
			// The argument is lower-cased and trimmed once here; each stored alias is treated the
			// same inside the loop. The first match in insertion order is returned.
			alias = alias.ToLower().Trim();
			foreach (PhysicsTableRef curTable in this._alTables)
			{
				if(curTable.Alias.ToLower().Trim()==alias.Trim())
					return curTable;
			}
			return null;
		}
		/// <summary>
		/// 获取主表
		/// </summary>
		/// <returns></returns>
		public PhysicsTableRef GetMainTable()
		{			
			// Returns the first table of type MainTable in insertion order, or null when there is
			// none.
			foreach(PhysicsTableRef curTable in this._alTables)
			{
				if(curTable.Type == TableTypeEnum.MainTable)
					return curTable;
			}
			return null;
		}	
		/// <summary>
		/// 获取一个表
		/// </summary>
		/// <param name="tableName">表的名称</param>
		/// <returns>表名称和指定相同的所有表</returns>
		public PhysicsTableRef[] GetTablesByTableName(string tableName)
		{
			// Null gives an empty array, not null. Names compare trimmed and lower-cased, and
			// every match is returned, since names need not be unique the way aliases are.
			if(tableName == null)
				return new PhysicsTableRef[0];
			tableName = tableName.ToLower().Trim();
			ArrayList list = new ArrayList();
			foreach (PhysicsTable curTable in this._alTables)
			{
				if(curTable.Name.ToLower().Trim()==tableName)
				{
					list.Add(curTable);
				}
			}
			PhysicsTableRef[] t = new PhysicsTableRef[list.Count];
			list.CopyTo(t);
			return t;
		}
		/// <summary>
		/// 获取该实体引用的所有表
		/// </summary>		
		/// <returns>所有表的数表集合</returns>
		public PhysicsTableRef[] GetAllTable()
		{
			// Returns a new array, so callers can add or remove tables while walking the result.
			PhysicsTableRef[] t = new PhysicsTableRef[this._alTables.Count];
			this._alTables.CopyTo(t);
			return t;
		}
		/// <summary>
		/// 表是否包含在调用者中
		/// </summary>
		/// <param name="alias"></param>
		/// <returns></returns>
		public bool ContainsTable(string alias)
		{
			return this.GetTableByAlias(alias) != null;
		}
		/// <summary>
		/// Matches by ArrayList.Contains on the object itself, while the alias overload matches by
		/// text.
		/// </summary>
		public bool ContainsTable(PhysicsTableRef table)
		{
			return this._alTables.Contains(table);
		}
		/// <summary>
		/// 关联一个表
		/// </summary>
		/// <param name="relation">新添加的关联</param>
		public void AddRelation(PhysicsTableRelation relation)
		{
			// Passes an empty project number, as AddTable(table) does.
			AddRelation(relation,"");
		}
		/// <summary>
		/// 关联一个表
		/// </summary>
		/// <param name="relation">新添加的关联</param>
		/// <param name="curProjectNo"></param>
		public void AddRelation(PhysicsTableRelation relation,string curProjectNo)
		{
			// The duplicate test is ContainsRelation's exact, two-way comparison.
			if(this.ContainsRelation(relation))
			{
				throw new Exception("the relation is exist!");
			}
			if(curProjectNo != null)
            {
                ((IXmlFormatter)relation).SecDevProjectNo = curProjectNo;
            }						
			((IXmlFormatter)relation).Owner = this._owner;
			//关联表
			this._alRelations.Add(relation);
			// The entity is told only after the relation is in the list and owned.
			_owner.OnRelationAdd(relation);
		}		
		/// <summary>
		/// 移除关联
		/// </summary>
		/// <param name="relation"></param>
		public void RemoveRelation(PhysicsTableRelation relation)
		{
			//关联表
			this._alRelations.Remove(relation);
			((IXmlFormatter)relation).Owner = null;
			// There is no existence check. A relation not in the list still has its owner cleared
			// and the entity notified.
			_owner.OnRelationRemove(relation);
		}
		/// <summary>
		/// Matches only the stated direction, trimmed and lower-cased; a null argument returns with
		/// nothing removed. Matches leave the list only: unlike RemoveRelation(relation), their
		/// owner stays set and the entity is not notified.
		/// </summary>
		public void RemoveRelation(string tableAlias,string columnName,string referenceTableAlias,string referenceColumnName)
		{
			if(tableAlias == null || columnName == null || referenceTableAlias == null || referenceColumnName == null)
			{
				return ;
			}
			tableAlias = tableAlias.Trim().ToLower();
			columnName = columnName.Trim().ToLower();
			referenceTableAlias = referenceTableAlias.Trim().ToLower();
			referenceColumnName =referenceColumnName.Trim().ToLower();
			// Matches are gathered first, because removing from an ArrayList while foreach walks
			// it throws InvalidOperationException.
			ArrayList list = new ArrayList();
			foreach(PhysicsTableRelation relation in _alRelations)
			{				
				if(relation.TableName.Trim().ToLower() == tableAlias &&
					relation.ColumnName.Trim().ToLower() == columnName &&
					relation.ReferenceTableName.Trim().ToLower() == referenceTableAlias &&
				relation.ReferenceColumnName.Trim().ToLower() == referenceColumnName)
				{
					list.Add(relation);
				}
			}
			foreach (PhysicsTableRelation relation in list)
			{								
				_alRelations.Remove(relation);				
			}
		}
		/// <summary>
		/// 移除指定表的关联关系
		/// </summary>
		/// <param name="tableAlias">表在Entity中的别名</param>
		public void RemoveRelation(string tableAlias)
		{			
			// Removes each relation whose either side uses the alias through
			// RemoveRelation(relation), so the entity hears of each one. Example: for alias "a",
			// both A.id→B.aid and C.x→A.y are removed.
			PhysicsTableRelation[] list = this.GetRelationByTableAlias(tableAlias);
			if(list!=null)
			{
				foreach (PhysicsTableRelation relation in list)
				{
					RemoveRelation(relation);
				}
			}
		}
		/// <summary>
		/// 获取指定表的指定字段的所有关联关系
		/// 根据指定表和字段的名称查找所有关联关系
		/// </summary>
		/// <param name="tableAlias">表在Entity中的别名</param>
		/// <param name="colName">字段名</param>
		/// <returns></returns>
		public PhysicsTableRelation[] GetRelationByColumnName(string tableAlias,string colName)
		{			
			// Null arguments give an empty array. A relation matches when the table and column
			// appear together on its own side or on its reference side.
			if(tableAlias == null || colName == null)
				return new PhysicsTableRelation[0];

			tableAlias = tableAlias.Trim().ToLower();
			colName = colName.Trim().ToLower();
			ArrayList list = new ArrayList();
			foreach (PhysicsTableRelation curRelation in _alRelations)
			{
				if((curRelation.TableName.Trim().ToLower() == tableAlias &&
					curRelation.ColumnName.Trim().ToLower() == colName	)
					||
					(curRelation.ReferenceTableName.Trim().ToLower() == tableAlias &&
					curRelation.ReferenceColumnName.Trim().ToLower() == colName))
				{
					list.Add(curRelation);
				}
			}
			PhysicsTableRelation[] t =new PhysicsTableRelation[list.Count];
			list.CopyTo(t);
			return t;
		}		
		/// <summary>
		/// 获取所有参照指定表的关联关系
		/// </summary>
		/// <param name="alias">表在Entity中的别名</param>
		/// <returns></returns>
		public PhysicsTableRelation[] GetRelationByTableAlias(string alias)
		{			
			// Either side may hold the alias, so the result has relations the table refers to and
			// relations that refer to it.
			if(alias == null)
				return new PhysicsTableRelation[0];

			alias = alias.Trim().ToLower();
			ArrayList list = new ArrayList();
			foreach (PhysicsTableRelation curRelation in _alRelations)
			{
				if(curRelation.TableName.Trim().ToLower() == alias ||
					curRelation.ReferenceTableName.Trim().ToLower() == alias)
				{
					list.Add(curRelation);
				}
			}
			PhysicsTableRelation[] t =new PhysicsTableRelation[list.Count];
			list.CopyTo(t);
			return t;
		}		
		/// <summary>
		/// 获取该实体引用的所有关联关系
		/// </summary>		
		/// <returns>所有关联的数组集合</returns>
		public PhysicsTableRelation[] GetAllRelations()
		{
			// Returns a new array, as GetAllTable does.
			PhysicsTableRelation[] t = new PhysicsTableRelation[this._alRelations.Count];
			this._alRelations.CopyTo(t);
			return t;
		}		
		/// <summary>
		/// 获取指定的关联关系
		/// </summary>
		/// <param name="tableName">表在实体中的名称</param>
		/// <param name="colName">列名</param>
		/// <param name="refTableName">参照表在实体中的名称</param>
		/// <param name="refColName">参照列名</param>
		/// <returns></returns>
		public PhysicsTableRelation GetRelation(string tableName,string colName,string refTableName,string refColName)
		{			
			// All four arguments must be non-null, since they are trimmed without a check. Either
			// direction matches: asking for (B, aid, A, id) finds the stored A.id→B.aid.
			tableName = tableName.Trim().ToLower();
			colName = colName.Trim().ToLower();
			refTableName = refTableName.Trim().ToLower();
			refColName = refColName.Trim().ToLower();
			foreach (PhysicsTableRelation curRelation in _alRelations)
			{
				if(curRelation.TableName.Trim().ToLower() == tableName&&
					curRelation.ColumnName.Trim().ToLower() == colName	&&
					curRelation.ReferenceTableName.Trim().ToLower() == refTableName &&
					curRelation.ReferenceColumnName.Trim().ToLower() == refColName)
				{
					return curRelation;
				}
				else if(curRelation.TableName.Trim().ToLower() ==refTableName&&
					curRelation.ColumnName.Trim().ToLower() == refColName	&&
					curRelation.ReferenceTableName.Trim().ToLower() == tableName&&
					curRelation.ReferenceColumnName.Trim().ToLower() == colName)
				{
					return curRelation;
				}
			}
			return null;
		}
		/// <summary>
		/// 实体是否包含关联关系
		/// </summary>
		/// <param name="relation"></param>
		/// <returns></returns>
		public bool ContainsRelation(PhysicsTableRelation relation)
		{
			// Exact, case-sensitive comparison in both directions; unlike GetRelation, nothing is
			// trimmed or lower-cased.
			foreach(PhysicsTableRelation curRelation in this._alRelations)
			{
				if(relation.TableName == curRelation.TableName &&
					relation.ColumnName == curRelation.ColumnName &&
					relation.ReferenceTableName == curRelation.ReferenceTableName &&
					relation.ReferenceColumnName == curRelation.ReferenceColumnName)
				{
					return true;
				}
				if(relation.TableName == curRelation.ReferenceTableName &&
					relation.ColumnName == curRelation.ReferenceColumnName &&
					relation.ReferenceTableName == curRelation.TableName &&
					relation.ReferenceColumnName == curRelation.ColumnName)
				{
					return true;
				}
			}
			return false;
		}		
		#region ISerializerable 成员
				
		public void Deserialize(string xml)
		{
			// Parses the text and passes the root element to the node overload.
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.LoadXml(xml);
			this.Deserialize(xmldoc.DocumentElement);
		}

		public void Deserialize(XmlNode node)
		{
			// Elements are read from the XML first; secondary-development items whose XPath
			// matches are then added on top.
			IXmlFormatter mySelf = this;
			// Both XPaths depend on the entity's base-setting XPath and are worked out once,
			// before the loop.
			string currentTableXpath = this.GetTableRefXPath();
			string currentRelationXpath = this.GetRelationXPath();
			//xpath性反序列化
			foreach (XmlNode childNode in node.ChildNodes)
			{
				if (childNode is XmlElement)
				{
					// Non-element nodes and children with other names are skipped.
					if (childNode.Name == "Tables")
					{
						foreach (XmlNode TablesNode in childNode.ChildNodes)
						{
							if (TablesNode.Name != "Table")
							{
								continue;
							}
							PhysicsTableRef table = new PhysicsTableRef();
							IXmlFormatter item = table;
							// SecDevUtil reads the element with this object as parent. AddTable
							// then adds it with an empty project number, and a repeated alias
							// throws and stops the load.
							SecDevUtil.Deserialize(item, mySelf, currentTableXpath, TablesNode);
							this.AddTable(table);
						}
					}
					else if (childNode.Name == "Relations")
					{
						foreach (XmlNode RelationsNode in childNode.ChildNodes)
						{
							if (RelationsNode.Name != "Relation")
							{
								continue;
							}
							PhysicsTableRelation relation = new PhysicsTableRelation();
							IXmlFormatter item = relation;
							SecDevUtil.Deserialize(item, mySelf, currentRelationXpath, RelationsNode);
							this.AddRelation(relation);
						}
					}
				}
			}

			// Items stored under the table XPath become extra tables tagged with their own project
			// number. An alias already loaded from the XML still makes AddTable throw.
			SecDevItem[] secDevItems = SecDevUtil.FindByXPath(mySelf.SecDevItems, currentTableXpath); ;
			foreach (SecDevItem secDevItem in secDevItems)
			{
				PhysicsTableRef table = new PhysicsTableRef();
				IXmlFormatter item = table;
				SecDevUtil.Deserialize(item, mySelf, currentTableXpath, secDevItem.ContentXml);
				this.AddTable(table, secDevItem.ProjectNo);
			}

			// Relation items are added the same way, after every table from both sources.
			secDevItems = SecDevUtil.FindByXPath(mySelf.SecDevItems, currentRelationXpath);;
			foreach (SecDevItem secDevItem in secDevItems)
			{
				PhysicsTableRelation relation = new PhysicsTableRelation();
				IXmlFormatter item = relation;
				SecDevUtil.Deserialize(item, mySelf, currentRelationXpath, secDevItem.ContentXml);
				this.AddRelation(relation, secDevItem.ProjectNo);
			}
		}

		public string Serialize()
		{
			IXmlFormatter mySelf = this;
			string tables = "";
			bool changed;
			string currentXpath;
			currentXpath = this.GetTableRefXPath();
			foreach(PhysicsTableRef curTable in this._alTables)
			{
				IXmlFormatter item = curTable;
				changed = false;
				// An item SecDevUtil reports as changed is written only when IncludeSecDevInfo is
				// true; every other item is always written.
				string c = SecDevUtil.Serialize(item, mySelf, currentXpath, ref changed);
				if ((changed && mySelf.IncludeSecDevInfo) || !changed)
				{
					tables += c;
				}
			}
			string relations = "";
			currentXpath = this.GetRelationXPath();
			foreach(PhysicsTableRelation relation in this._alRelations)
			{				
				IXmlFormatter item = relation;
				changed = false;
				string r = SecDevUtil.Serialize(item, mySelf, currentXpath, ref changed);
				if ((changed && mySelf.IncludeSecDevInfo) || !changed)
				{
					relations += r;
				}
			}
			// Shape:
			// <BaseSetting><Tables>\r\n…</Tables><Relations>\r\n…</Relations></BaseSetting>. Empty
			// lists still produce both inner elements.
			return string.Format(
				"<BaseSetting><Tables>\r\n{0}</Tables><Relations>\r\n{1}</Relations></BaseSetting>",					
				tables,relations);
		}				
		#endregion		
		/// <summary>
		/// Example: a base-setting XPath P gives P/Tables/Table, and GetRelationXPath gives
		/// P/Relations/Relation.
		/// </summary>
		private string GetTableRefXPath()
		{
			return ((IXmlFormatter)this).XPath + "/Tables/Table";
		}
		private string GetRelationXPath()
		{
			return ((IXmlFormatter)this).XPath + "/Relations/Relation";
		}
	}
}

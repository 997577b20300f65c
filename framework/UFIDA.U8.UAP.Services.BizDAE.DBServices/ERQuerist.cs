/*
 * Turns an entity-relation query setting into an SQL script, cached together with its column map.
 * Compile loads each entity through the configure service. For each data source alias it builds a
 * FROM fragment with EntityFrom and maps alias.property to tableAlias.column with TableAlias. It
 * then joins the fragments and resolves the select, where, having, group and sort items through
 * Column and the regex helper. Finally it applies the caller's dynamic setting and packs the row
 * authorities into the cache item.
 */
using System.Collections;
using System.Collections.Generic;
using UFIDA.U8.UAP.Services.BizDAE.CacheServices;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices
{
	/// <summary>
	/// Compiles an entity-relation query: each entity data source reads its entity's tables (the main table under the
	/// data source's alias, the others as alias_table, joined by the entity's table relations), data sources are joined
	/// by their relations, and #P[alias.property] in columns, conditions, sorts and groups becomes the property's column.
	/// </summary>
	public class ERQuerist : IQuerist
	{
		public SQLCacheItem Compile(QuerySetting setting, QueryRequest request, DynamicQuerySetting dynamicSetting)
		{
			ERQuerySetting er = (ERQuerySetting)setting;
			ConfigureService configure = new ConfigureService();
			InvokeExtensionInfo info = new InvokeExtensionInfo(request.MetaDBConnStr, null);
			// Maps "alias.property" keys to SQL columns; result column names are added later with
			// their expressions, and the whole map travels with the cache item.
			Hashtable columns = new Hashtable();
			Dictionary<string, string> fromOfAlias = new Dictionary<string, string>();
			string relEntities = "";

			foreach (DataSourceRef dataSource in er.BaseSetting.GetAllDataSource())
			{
				EntityRef entityRef = dataSource as EntityRef;
				// Only entity data sources are accepted; any other kind stops the compile here.
				if (entityRef == null)
					throw new DBServiceException("", "Only entity data sources are compiled: " + dataSource.Alias);
				Entity entity = configure.GetEntity(entityRef.EntityID, info);
				if (entity == null)
					throw new DBServiceException("", "Entity not found: " + entityRef.EntityID);
				relEntities += entity.MetaID + ",";
				fromOfAlias[dataSource.Alias] = EntityFrom(dataSource.Alias, entity);
				foreach (Property property in entity.Properties)
				{
					ColumnProperty column = property as ColumnProperty;
					// Only column properties are mapped, so Column throws for any other property
					// that a query names.
					if (column != null)
						columns[dataSource.Alias + "." + column.Name] = TableAlias(dataSource.Alias, entity, column.TableName) + "." + column.ColumnName;
				}
			}

			RegexUtil regex = new RegexUtil();
			string from = "";
			foreach (string alias in fromOfAlias.Keys)
			{
				// The first alias the dictionary yields becomes the FROM base, and every later one
				// is left-joined to it.
				if (from == "")
				{
					from = "FROM " + fromOfAlias[alias];
					continue;
				}
				ArrayList on = new ArrayList();
				foreach (DataSourceRelation relation in er.BaseSetting.GetRelationByDataSourceAlias(alias))
					on.Add(string.Format("{0} = {1}", Column(columns, relation.DataSourceAlias, relation.PropertyName),
						Column(columns, relation.ReferenceDataSourceAlias, relation.ReferencePropertyName)));
				// When this alias has no relation, the condition is 1=1, so every base row pairs
				// with every row of the joined source.
				from += string.Format(" LEFT JOIN {0} ON {1}", fromOfAlias[alias], on.Count == 0 ? "1=1" : string.Join(" AND ", (string[])on.ToArray(typeof(string))));
			}

			ArrayList select = new ArrayList();
			foreach (TableColumn column in er.QueryResultTable.Columns)
			{
				ERQueryResultColumn c = (ERQueryResultColumn)column;
				string expr = c.SourceType == ERColumnSourceTypeEnum.Property ? Column(columns, c.DataSourceAlias, c.PropertyName)
					: regex.ReplaceProperty(c.CalcFormula, columns);
				// Stored under the result name, so the cache item's map also resolves result
				// columns.
				columns[c.Name] = expr;
				select.Add(string.Format("{0} AS [{1}]", expr, c.Name));
			}

			string where = "";
			foreach (Condition condition in er.Conditions)
				where += " AND (" + regex.ReplaceProperty(condition.Content, columns) + ")";
			string having = "";
			foreach (Condition condition in er.GroupConditions)
				having += (having == "" ? "HAVING " : " AND ") + "(" + regex.ReplaceProperty(condition.Content, columns) + ")";
			ArrayList groups = new ArrayList();
			foreach (GroupItem group in er.Groups)
				groups.Add(Column(columns, group.DataSourceAlias, group.PropertyName));
			ArrayList sorts = new ArrayList();
			foreach (SortItem sort in er.Sorts)
				sorts.Add(Column(columns, sort.DataSourceAlias, sort.PropertyName) + (sort.Value == SortValueEnum.Desc ? " DESC" : ""));

			// The WHERE 1=1 prefix lets each condition carry its own AND: conditions a and b give
			// " WHERE 1=1 AND (a) AND (b)".
			SQLScript script = new SQLScript(er.Distinct, "SELECT " + string.Join(", ", (string[])select.ToArray(typeof(string))), from,
				where == "" ? "" : " WHERE 1=1" + where,
				sorts.Count == 0 ? "" : "ORDER BY " + string.Join(", ", (string[])sorts.ToArray(typeof(string))),
				groups.Count == 0 ? "" : "GROUP BY " + string.Join(", ", (string[])groups.ToArray(typeof(string))), having, er.TopNum);
			SQLQuerist.Apply(script, dynamicSetting);
			// Apply copied the dynamic where part as it was; this keeps the setting's own
			// conditions in front of it and resolves its #P placeholders, so the dynamic part must
			// start with its connector.
			if (dynamicSetting != null && dynamicSetting.WherePart != dynamicSetting.UNCHANGE && dynamicSetting.WherePart.Trim() != "")
			{
				string dynWhere = regex.ReplaceProperty(dynamicSetting.WherePart, columns);
				script.WherePart = " WHERE 1=1" + where + " " + dynWhere;
			}

			List<RowAuthInfo> auths = new List<RowAuthInfo>();
			Dictionary<string, string> authAlias = new Dictionary<string, string>();
			foreach (RowAuthInfo auth in er.UsedRowAuthInfos)
			{
				auths.Add(auth);
				// Keys are trimmed and lower-cased (" Dept " becomes "dept"); when an ID repeats,
				// its last column is kept.
				authAlias[auth.RowAuthID.Trim().ToLower()] = Column(columns, auth.EntityAlias, auth.PropertyName);
			}
			SQLCacheItem item = new SQLCacheItem(er.QueryResultTable.Name, script, QueryTypeEnum.ER, auths, authAlias,
				new ArrayList(setting.Parameters.ArrayList), columns);
			item.QueryName = setting.Name;
			// Holds only the setting's conditions, without the " WHERE 1=1" prefix.
			item.EROriginalWhere = where;
			return item;
		}

		/// <summary>
		/// Throws rather than returning null, so a reference to an unknown alias or property fails
		/// at compile time.
		/// </summary>
		private static string Column(Hashtable columns, string alias, string property)
		{
			string key = alias + "." + property;
			if (!columns.Contains(key))
				throw new DBServiceException("", "Property not found: " + key);
			return (string)columns[key];
		}

		private static string TableAlias(string dataSourceAlias, Entity entity, string tableAlias)
		{
			PhysicsTableRef main = entity.BaseSetting.GetMainTable();
			// With data source "so" and main table alias "m", tables "m" and "" give "so", and
			// table "d" gives "so_d".
			return main == null || main.Alias == tableAlias || tableAlias == "" ? dataSourceAlias : dataSourceAlias + "_" + tableAlias;
		}

		/// <summary>The entity's tables: "main AS alias" with its other tables left-joined by the entity's table relations.</summary>
		private static string EntityFrom(string alias, Entity entity)
		{
			PhysicsTableRef main = entity.BaseSetting.GetMainTable();
			if (main == null)
				throw new DBServiceException("", "Entity has no main table: " + entity.Name);
			// The main table takes the data source alias itself, which matches what TableAlias
			// returns for its columns.
			string from = main.TableName + " AS " + alias;
			foreach (PhysicsTableRef table in entity.BaseSetting.GetAllTable())
			{
				if (table == main)
					continue;
				// The ON clause comes from the last relation that names this table on either side;
				// with no such relation it stays 1=1.
				string on = "1=1";
				foreach (PhysicsTableRelation relation in entity.BaseSetting.GetAllRelations())
					if (relation.TableName == table.Alias || relation.ReferenceTableName == table.Alias)
						on = string.Format("{0}.{1} = {2}.{3}", TableAlias(alias, entity, relation.TableName), relation.ColumnName,
							TableAlias(alias, entity, relation.ReferenceTableName), relation.ReferenceColumnName);
				from += string.Format(" LEFT JOIN {0} AS {1} ON {2}", table.TableName, TableAlias(alias, entity, table.Alias), on);
			}
			return from;
		}
	}
}

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// HR实体管理器: keeps entities in the table their ID names, with the columns the HR data
	/// dictionary gives it, through the database session it is made with.
	/// </summary>
	public partial class HREntityManager : IEntityManager
	{
		// suffix of the column that carries the shown text of a reference
		private const string TextSuffix = "$Text";

		private IDbSession _session;

		public HREntityManager(IDbSession session)
		{
			_session = session;
		}

		public EntityView GetEntityView(string table)
		{
			return new EntityView(new SchemaReader(_session).GetTableFromDb(table));
		}

		public EntityManaged GetEntity(Type type, object key)
		{
			EntityView view = GetEntityView(Create(type).ID);
			SqlCommand cmd = new SqlCommand(SelectSql(view, "[" + view.KeyField + "] = @key", ""));
			cmd.Parameters.AddWithValue("@key", key == null ? DBNull.Value : key);
			return First(Fill(type, view, _session.GetDataTable(cmd)));
		}

		public EntityManaged GetEntity2(Type type, string filter)
		{
			return First(GetEntities(type, filter, ""));
		}

		public ArrayList GetEntities(Type type, string filter, string order)
		{
			EntityView view = GetEntityView(Create(type).ID);
			return Fill(type, view, _session.GetDataTable(new SqlCommand(SelectSql(view, filter, order))));
		}

		public EntityManaged NewEntity(Type type)
		{
			EntityManaged entity = Create(type);
			EntityView view = GetEntityView(entity.ID);
			entity.KeyName = view.KeyField;
			foreach (EntityItemView item in view.Items)
			{
				entity.Items.Add(item.Code);
			}
			return entity;
		}

		public void Save(EntityManaged entity)
		{
			EntityView view = GetEntityView(entity.ID);
			switch (entity.State)
			{
				case EntityState.New:
					Insert(view, entity);
					break;
				case EntityState.Modified:
					Update(view, entity);
					break;
				case EntityState.Deleted:
					Delete(view, entity);
					break;
			}
			foreach (SubEntitySet set in entity.SubEntitySets)
			{
				foreach (EntityManaged sub in set.Entitys)
				{
					Save(sub);
				}
			}
			if (entity.State != EntityState.Deleted)
			{
				entity.AcceptChanges();
			}
		}

		/// <summary>
		/// The table's rows with, for each reference item, the shown text of the row it names as
		/// item + "$Text". The filter and order are applied outside the joins, so that they name
		/// the table's own columns without a prefix.
		/// </summary>
		private static string SelectSql(EntityView view, string filter, string order)
		{
			StringBuilder fields = new StringBuilder("t.*");
			StringBuilder joins = new StringBuilder();
			int i = 0;
			foreach (EntityItemView item in view.Items)
			{
				if (item.ReferenceTable == "" || item.RefField == "" || item.RefShowField == "")
					continue;
				fields.AppendFormat(", r{0}.[{1}] AS [{2}{3}]", i, item.RefShowField, item.Code, TextSuffix);
				joins.AppendFormat(" LEFT JOIN [{0}] r{1} ON r{1}.[{2}] = t.[{3}]", item.ReferenceTable, i, item.RefField, item.Code);
				i++;
			}
			string sql = "SELECT * FROM (SELECT " + fields + " FROM [" + view.ID + "] t" + joins + ") v";
			if (DataChecker.ToStr(filter).Trim() != "")
				sql += " WHERE " + filter;
			if (DataChecker.ToStr(order).Trim() != "")
				sql += " ORDER BY " + order;
			return sql;
		}

		private static ArrayList Fill(Type type, EntityView view, DataTable dt)
		{
			ArrayList list = new ArrayList();
			foreach (DataRow row in dt.Rows)
			{
				EntityManaged entity = Create(type);
				entity.KeyName = view.KeyField;
				foreach (DataColumn col in dt.Columns)
				{
					if (col.ColumnName.EndsWith(TextSuffix))
						continue;
					string textColumn = col.ColumnName + TextSuffix;
					string text = dt.Columns.Contains(textColumn) ? DataChecker.ToStr(row[textColumn]) : null;
					entity.Items.Add(col.ColumnName).Load(row[col], text);
				}
				entity.State = EntityState.Unchanged;
				list.Add(entity);
			}
			return list;
		}

		private void Insert(EntityView view, EntityManaged entity)
		{
			SqlCommand cmd = new SqlCommand();
			StringBuilder columns = new StringBuilder();
			StringBuilder values = new StringBuilder();
			foreach (EntityItemView field in view.Items)
			{
				EntityItem item = entity.Items[field.Code];
				if (item == null || field.DataType == FieldDataType.Timestamp)
					continue;
				object value = ParameterValue(field, item.Value);
				// an empty item is left to the column's default (an identity key among them)
				if (value == DBNull.Value)
					continue;
				string name = "@p" + cmd.Parameters.Count;
				columns.Append(columns.Length == 0 ? "" : ", ").Append("[" + field.Code + "]");
				values.Append(values.Length == 0 ? "" : ", ").Append(name);
				cmd.Parameters.AddWithValue(name, value);
			}
			cmd.CommandText = "INSERT INTO [" + view.ID + "] (" + columns + ") VALUES (" + values + ")";
			_session.Exec(cmd);
		}

		/// <summary>
		/// Sets the changed items only; the row is found by the key as loaded, so a changed key is saved too.
		/// </summary>
		private void Update(EntityView view, EntityManaged entity)
		{
			SqlCommand cmd = new SqlCommand();
			StringBuilder sets = new StringBuilder();
			foreach (EntityItemView field in view.Items)
			{
				EntityItem item = entity.Items[field.Code];
				if (item == null || !item.HasChanged || field.DataType == FieldDataType.Timestamp)
					continue;
				string name = "@p" + cmd.Parameters.Count;
				sets.Append(sets.Length == 0 ? "" : ", ").Append("[" + field.Code + "] = " + name);
				cmd.Parameters.AddWithValue(name, ParameterValue(field, item.Value));
			}
			if (sets.Length == 0)
				return;
			cmd.CommandText = "UPDATE [" + view.ID + "] SET " + sets + " WHERE [" + view.KeyField + "] = @key";
			cmd.Parameters.AddWithValue("@key", KeyAsLoaded(entity));
			_session.Exec(cmd);
		}

		private void Delete(EntityView view, EntityManaged entity)
		{
			SqlCommand cmd = new SqlCommand("DELETE FROM [" + view.ID + "] WHERE [" + view.KeyField + "] = @key");
			cmd.Parameters.AddWithValue("@key", KeyAsLoaded(entity));
			_session.Exec(cmd);
		}

		private static object KeyAsLoaded(EntityManaged entity)
		{
			EntityItem key = entity.Items[entity.KeyName];
			object value = entity.State == EntityState.New || key.OriginalValue == null ? key.Value : key.OriginalValue;
			return value == null ? DBNull.Value : value;
		}

		/// <summary>
		/// Null, and an empty text in an item that is no text (a number, date, bit or guid), are stored as NULL.
		/// </summary>
		private static object ParameterValue(FieldSchema field, object value)
		{
			if (value == null || Convert.IsDBNull(value))
				return DBNull.Value;
			bool isText = field.DataType == FieldDataType.Char || field.DataType == FieldDataType.Varchar
				|| field.DataType == FieldDataType.UFtext || field.DataType == FieldDataType.UFreference;
			if (!isText && value is string && ((string)value).Trim() == "")
				return DBNull.Value;
			return value;
		}

		private static EntityManaged Create(Type type)
		{
			return (EntityManaged)Activator.CreateInstance(type);
		}

		private static EntityManaged First(ArrayList list)
		{
			return list.Count == 0 ? null : (EntityManaged)list[0];
		}
	}
}

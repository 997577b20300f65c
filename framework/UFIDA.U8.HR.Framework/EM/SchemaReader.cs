using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// 结构读取: reads tables and their items from the HR data dictionary through a database session.
	/// </summary>
	public partial class SchemaReader
	{
		private IDbSession _session;
		private Hashtable _tables = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public SchemaReader(IDbSession session)
		{
			_session = session;
		}

		/// <summary>
		/// Reads the table, its items and, for each reference, the key and shown columns of the
		/// table it refers to. A table the dictionary lacks throws.
		/// </summary>
		public TableSchema GetTableFromDb(string table)
		{
			DataTable dt = Query("SELECT * FROM hr_sys_setdict WHERE ctablecode = @code", table);
			if (dt.Rows.Count == 0)
			{
				throw new ApplicationException(string.Format("数据字典中不存在表[{0}]。", table));
			}
			TableSchema schema = new TableSchema(dt.Rows[0]);
			foreach (DataRow row in Query("SELECT * FROM hr_sys_itemdict WHERE ctablecode = @code ORDER BY ishoworder", table).Rows)
			{
				FieldSchema field = new FieldSchema(row);
				if (field.ReferenceTable != "")
				{
					DataTable rt = Query("SELECT vmainkey, vdisplayitem FROM hr_sys_setdict WHERE ctablecode = @code", field.ReferenceTable);
					if (rt.Rows.Count > 0)
					{
						field.RefField = DataChecker.ToStr(rt.Rows[0]["vmainkey"]);
						field.RefShowField = DataChecker.ToStr(rt.Rows[0]["vdisplayitem"]);
					}
				}
				schema.Fields.Add(field);
			}
			_tables[table] = schema;
			return schema;
		}

		/// <summary>
		/// One item of a table; the table is read once per reader. An item the table lacks throws.
		/// </summary>
		public FieldSchema GetFieldSchema(string table, string field)
		{
			TableSchema schema = (TableSchema)_tables[table];
			if (schema == null)
			{
				schema = GetTableFromDb(table);
			}
			FieldSchema result = schema.GetField(field);
			if (result == null)
			{
				throw new ApplicationException(string.Format("数据字典中表[{0}]不存在字段[{1}]。", table, field));
			}
			return result;
		}

		private DataTable Query(string sql, string code)
		{
			SqlCommand cmd = new SqlCommand(sql);
			cmd.Parameters.AddWithValue("@code", code);
			return _session.GetDataTable(cmd);
		}
	}
}

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// SQL Server 目录查询: the tables, views, columns and procedure parameters of an application database, read from
	/// its catalog views.
	/// </summary>
	public class SQLSvrHelper
	{
		/// <summary>
		/// 取数据库对象: the objects of one kind, by name.
		/// </summary>
		public static DBObjectBaseInfo[] GetDBObjects(string connStr, DBObjectTypeEnum type)
		{
			DataTable dt = Query(connStr,
				"SELECT o.name, s.name AS owner FROM sys.objects o JOIN sys.schemas s ON s.schema_id = o.schema_id " +
				"WHERE o.type_desc = @type ORDER BY o.name", "@type", type.ToString());
			DBObjectBaseInfo[] objs = new DBObjectBaseInfo[dt.Rows.Count];
			for (int i = 0; i < objs.Length; i++)
				objs[i] = new DBObjectBaseInfo((string)dt.Rows[i]["name"], type, (string)dt.Rows[i]["owner"]);
			return objs;
		}

		/// <summary>
		/// 取表或视图的列: the columns in their order, typed from their SQL type, primary key columns marked.
		/// </summary>
		public static PhysicsTableColumn[] GetColumns(string connStr, string objectName)
		{
			DataTable dt = Query(connStr,
				"SELECT c.name, TYPE_NAME(c.user_type_id) AS typename, CAST(CASE WHEN EXISTS (SELECT * FROM sys.index_columns ic " +
				"JOIN sys.indexes i ON i.object_id = ic.object_id AND i.index_id = ic.index_id WHERE i.is_primary_key = 1 " +
				"AND ic.object_id = c.object_id AND ic.column_id = c.column_id) THEN 1 ELSE 0 END AS bit) AS pk " +
				"FROM sys.columns c WHERE c.object_id = OBJECT_ID(@name) ORDER BY c.column_id", "@name", objectName);
			PhysicsTableColumn[] cols = new PhysicsTableColumn[dt.Rows.Count];
			for (int i = 0; i < cols.Length; i++)
			{
				DataRow row = dt.Rows[i];
				cols[i] = new PhysicsTableColumn((string)row["name"], DataTypeUtil.Parse((string)row["typename"]), (bool)row["pk"], "");
			}
			return cols;
		}

		/// <summary>
		/// 取存储过程参数: SPParam items in parameter order.
		/// </summary>
		public static ArrayList GetSPParams(string connStr, string procedureName)
		{
			DataTable dt = Query(connStr,
				"SELECT p.name, TYPE_NAME(p.user_type_id) AS typename FROM sys.parameters p " +
				"WHERE p.object_id = OBJECT_ID(@name) ORDER BY p.parameter_id", "@name", procedureName);
			ArrayList list = new ArrayList();
			foreach (DataRow row in dt.Rows)
				list.Add(new SPParam((string)row["name"], DataTypeUtil.Parse((string)row["typename"])));
			return list;
		}

		/// <summary>
		/// 取栏目: the keys of the column dictionary (AA_ColumnDic), one row each (column cKey).
		/// </summary>
		public static DataTable GetColumnObjectKey(string connStr)
		{
			return Query(connStr, "SELECT DISTINCT cKey FROM AA_ColumnDic ORDER BY cKey");
		}

		/// <summary>
		/// 取栏目列描述: the caption a column (field) has in a column set in one language; empty when it has none.
		/// The captions of every language are kept in the metadata database.
		/// </summary>
		public static string GetColDescription(string metaConnStr, string appConnStr, string colKey, string fieldName, string languageId)
		{
			DataTable dt = Query(metaConnStr, "SELECT cCaption FROM AA_ColumnDic WHERE cKey = @key AND cFld = @fld AND LocaleID = @lang",
				"@key", colKey, "@fld", fieldName, "@lang", languageId);
			return dt.Rows.Count == 0 ? "" : Convert.ToString(dt.Rows[0][0]);
		}

		private static DataTable Query(string connStr, string sql, params string[] nameValues)
		{
			using (SqlConnection conn = new SqlConnection(connStr))
			{
				SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);
				for (int i = 0; i + 1 < nameValues.Length; i += 2)
					adapter.SelectCommand.Parameters.AddWithValue(nameValues[i], nameValues[i + 1]);
				DataTable dt = new DataTable();
				adapter.Fill(dt);
				return dt;
			}
		}
	}
}
